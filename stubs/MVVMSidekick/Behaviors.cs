// Stand-in for the MVVMSidekick framework: the XAML action that raises an event on the default
// event router (a tap on a list item, for example).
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

        public object Execute(object sender, object parameter)
        {
            EventRouter.Instance.RaiseEvent(sender, EventData, EventRoutingName);
            return null;
        }
    }
}
