// Stand-in for the Behaviors SDK (Microsoft.Xaml.Interactivity / Interactions): behaviors
// attached to an element, an event trigger that runs its actions, and the command action.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;

namespace Microsoft.Xaml.Interactivity
{
    public interface IBehavior
    {
        DependencyObject AssociatedObject { get; }
        void Attach(DependencyObject associatedObject);
        void Detach();
    }

    public interface IAction
    {
        object Execute(object sender, object parameter);
    }

    /// <summary>The behaviors of one element: each is attached to it as it is added.</summary>
    public sealed class BehaviorCollection : DependencyObjectCollection
    {
        internal DependencyObject Owner { get; set; }

        /// <summary>
        /// Removing a behavior never detaches it in this stub, unlike the SDK's collection, which
        /// detaches each behavior that is taken out of it.
        /// </summary>
        protected override void InsertItem(int index, DependencyObject item)
        {
            base.InsertItem(index, item);
            (item as IBehavior)?.Attach(Owner);
        }
    }

    public sealed class ActionCollection : DependencyObjectCollection { }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection { Owner = obj };
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }

        /// <summary>
        /// The collection is stored as given, with no owner set and nothing attached or detached,
        /// unlike the SDK, where setting this property detaches the old collection's behaviors and
        /// attaches the new collection's behaviors to the element.
        /// </summary>
        public static void SetBehaviors(DependencyObject obj, BehaviorCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }

        public static void ExecuteActions(object sender, ActionCollection actions, object parameter)
        {
            foreach (var action in actions.OfType<IAction>())
            {
                action.Execute(sender, parameter);
            }
        }
    }
}

namespace Microsoft.Xaml.Interactions.Core
{
    using Microsoft.Xaml.Interactivity;

    /// <summary>Runs its actions when the associated element raises the named event.</summary>
    [ContentProperty(Name = "Actions")]
    public sealed class EventTriggerBehavior : DependencyObject, IBehavior
    {
        private Delegate handler;
        private EventInfo eventInfo;
        private object source;

        /// <summary>
        /// EventName and SourceObject are plain properties read only in Attach, so a later change
        /// keeps the old handler, unlike the SDK, where both are dependency properties and changing
        /// either moves the handler.
        /// </summary>
        public string EventName { get; set; } = "Loaded";
        public ActionCollection Actions { get; } = new ActionCollection();
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>The object whose event is heard; the associated element when not set.</summary>
        public object SourceObject { get; set; }

        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            source = SourceObject ?? associatedObject;
            eventInfo = source.GetType().GetEvent(EventName);
            if (eventInfo == null)
            {
                throw new ArgumentException("No event " + EventName + " on " + source.GetType().Name);
            }
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
            var call = System.Linq.Expressions.Expression.Call(
                System.Linq.Expressions.Expression.Constant(this),
                typeof(EventTriggerBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance),
                System.Linq.Expressions.Expression.Convert(parameters[0], typeof(object)),
                System.Linq.Expressions.Expression.Convert(parameters[1], typeof(object)));
            handler = System.Linq.Expressions.Expression.Lambda(eventInfo.EventHandlerType, call, parameters).Compile();
            eventInfo.AddEventHandler(source, handler);
        }

        public void Detach()
        {
            eventInfo?.RemoveEventHandler(source, handler);
            AssociatedObject = null;
        }

        private void OnEvent(object sender, object args)
        {
            Interaction.ExecuteActions(AssociatedObject, Actions, args);
        }
    }

    public sealed class InvokeCommandAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>Converts the event's argument before it goes to the command.</summary>
        public IValueConverter InputConverter { get; set; }
        public object InputConverterParameter { get; set; }
        public string InputConverterLanguage { get; set; }

        public object Execute(object sender, object parameter)
        {
            if (InputConverter != null)
            {
                parameter = InputConverter.Convert(parameter, typeof(object), InputConverterParameter, InputConverterLanguage);
            }
            var argument = CommandParameter ?? parameter;
            if (Command == null || !Command.CanExecute(argument))
            {
                return false;
            }
            Command.Execute(argument);
            return true;
        }
    }
}
