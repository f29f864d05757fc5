// Stand-in for the MVVMSidekick framework: the XAML action that raises an event on the default
// event router (a tap on a list item, for example).
using System;
using Microsoft.Xaml.Interactivity;
using MVVMSidekick.EventRouting;
using Windows.UI.Xaml;

namespace MVVMSidekick.Behaviors
{
    public class SendToEventRouterAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty EventRoutingNameProperty = DependencyProperty.Register("EventRoutingName", typeof(string), typeof(SendToEventRouterAction), new PropertyMetadata(""));
        public static readonly DependencyProperty EventDataProperty = DependencyProperty.Register("EventData", typeof(object), typeof(SendToEventRouterAction), new PropertyMetadata(null));

        public string EventRoutingName
        {
            get { return (string)GetValue(EventRoutingNameProperty); }
            set { SetValue(EventRoutingNameProperty, value); }
        }

        public object EventData
        {
            get { return GetValue(EventDataProperty); }
            set { SetValue(EventDataProperty, value); }
        }

        /// <summary>The router the event goes to; the default router when not set.</summary>
        public EventRouter EventRouter { get; set; }

        /// <summary>The channel type the event is raised as; the data's own type when not set.</summary>
        public Type EventDataType { get; set; }

        public bool IsEventFiringToAllBaseClassesChannels { get; set; } = true;

        public bool IsEventFiringToAllImplementedInterfacesChannels { get; set; } = true;

        public object Execute(object sender, object parameter)
        {
            (EventRouter ?? EventRouter.Instance).RaiseEvent(sender, EventData, EventRoutingName, EventDataType, IsEventFiringToAllBaseClassesChannels, IsEventFiringToAllImplementedInterfacesChannels);
            return null;
        }
    }
}
