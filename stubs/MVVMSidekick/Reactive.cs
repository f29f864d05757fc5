// Stand-in for the MVVMSidekick framework: reactive commands, the default event router,
// the service locator and small task helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Input;
using MVVMSidekick.EventRouting;
using MVVMSidekick.ViewModels;

namespace MVVMSidekick.Commands
{
    public class EventCommandEventArgs : EventArgs
    {
        public object Parameter { get; set; }
        public object ViewModel { get; set; }
    }
}

namespace MVVMSidekick.Reactive
{
    using MVVMSidekick.Commands;

    /// <summary>A command whose executions are an observable sequence.</summary>
    public class ReactiveCommand : ICommand, IObservable<EventPattern<EventCommandEventArgs>>
    {
        private readonly Subject<EventPattern<EventCommandEventArgs>> executions = new Subject<EventPattern<EventCommandEventArgs>>();
        private bool canExecute;

        public ReactiveCommand() : this(false) { }

        public ReactiveCommand(bool canExecute)
        {
            this.canExecute = canExecute;
        }

        public BindableBase ViewModel { get; set; }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute;
        }

        public void Execute(object parameter)
        {
            executions.OnNext(new EventPattern<EventCommandEventArgs>(this, new EventCommandEventArgs { Parameter = parameter, ViewModel = ViewModel }));
        }

        public IDisposable Subscribe(IObserver<EventPattern<EventCommandEventArgs>> observer)
        {
            return executions.Subscribe(observer);
        }
    }

    public static class MVVMRxExtensions
    {
        public static CommandModel<ReactiveCommand, TResource> CreateCommandModel<TResource>(this ReactiveCommand command, TResource resource)
        {
            return new CommandModel<ReactiveCommand, TResource>(command, resource);
        }

        /// <summary>Runs the task for each execution; a failure is reported and the command stays alive.</summary>
        public static IObservable<EventPattern<EventCommandEventArgs>> DoExecuteUITask(this IObservable<EventPattern<EventCommandEventArgs>> source, IViewModel vm, Func<EventPattern<EventCommandEventArgs>, Task> taskBody)
        {
            return source.SelectMany(e => Run(vm, e, taskBody, false));
        }

        /// <summary>As DoExecuteUITask, with the model busy while the task runs.</summary>
        public static IObservable<EventPattern<EventCommandEventArgs>> DoExecuteUIBusyTask(this IObservable<EventPattern<EventCommandEventArgs>> source, IViewModel vm, Func<EventPattern<EventCommandEventArgs>, Task> taskBody)
        {
            return source.SelectMany(e => Run(vm, e, taskBody, true));
        }

        private static async Task<EventPattern<EventCommandEventArgs>> Run(IViewModel vm, EventPattern<EventCommandEventArgs> e, Func<EventPattern<EventCommandEventArgs>, Task> taskBody, bool busy)
        {
            if (busy)
            {
                vm.IsUIBusy = true;
            }
            try
            {
                await taskBody(e);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(vm.GetType().Name + ": " + ex);
            }
            finally
            {
                if (busy)
                {
                    vm.IsUIBusy = false;
                }
            }
            return e;
        }

        /// <summary>Raises each execution on the default event router under the given name.</summary>
        public static IObservable<EventPattern<EventCommandEventArgs>> DoNotifyDefaultEventRouter(this IObservable<EventPattern<EventCommandEventArgs>> source, IViewModel source2, string eventName)
        {
            return source.Do(e => EventRouter.Instance.RaiseEvent(source2, e, eventName));
        }
    }
}

namespace MVVMSidekick.EventRouting
{
    public class RouterEventData<TEventArgs>
    {
        public RouterEventData(object sender, string eventName, TEventArgs eventData)
        {
            Sender = sender;
            EventName = eventName;
            EventData = eventData;
        }

        public object Sender { get; private set; }
        public string EventName { get; private set; }
        public TEventArgs EventData { get; private set; }
    }

    /// <summary>
    /// Channels by event type: an event raised with data of type T reaches the channels of T and
    /// of each of its base types and interfaces (so the object channel hears every event).
    /// </summary>
    public class EventRouter
    {
        private readonly Dictionary<Type, object> channels = new Dictionary<Type, object>();

        public static EventRouter Instance { get; } = new EventRouter();

        public IObservable<RouterEventData<TEventArgs>> GetEventChannel<TEventArgs>()
        {
            return Channel<TEventArgs>();
        }

        private Subject<RouterEventData<TEventArgs>> Channel<TEventArgs>()
        {
            lock (channels)
            {
                object channel;
                if (!channels.TryGetValue(typeof(TEventArgs), out channel))
                {
                    channel = new Subject<RouterEventData<TEventArgs>>();
                    channels[typeof(TEventArgs)] = channel;
                }
                return (Subject<RouterEventData<TEventArgs>>)channel;
            }
        }

        public void RaiseEvent<TEventArgs>(object sender, TEventArgs eventArgs, string eventName = "", Type eventDataType = null, bool isFiringToAllBaseClassesChannels = true, bool isFiringToAllImplementedInterfacesChannels = true)
        {
            var type = eventDataType ?? (eventArgs == null ? typeof(TEventArgs) : eventArgs.GetType());
            var types = new List<Type>();
            for (var t = type; t != null; t = isFiringToAllBaseClassesChannels ? t.BaseType : null)
            {
                types.Add(t);
            }
            if (isFiringToAllImplementedInterfacesChannels)
            {
                types.AddRange(type.GetInterfaces());
            }
            if (!types.Contains(typeof(object)))
            {
                types.Add(typeof(object));
            }
            foreach (var t in types)
            {
                object channel;
                lock (channels)
                {
                    channels.TryGetValue(t, out channel);
                }
                if (channel == null)
                {
                    continue;
                }
                var data = Activator.CreateInstance(typeof(RouterEventData<>).MakeGenericType(t), sender, eventName, eventArgs);
                channel.GetType().GetMethod("OnNext").Invoke(channel, new[] { data });
            }
        }
    }
}

namespace MVVMSidekick.Services
{
    public class ServiceLocator
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static ServiceLocator Instance { get; } = new ServiceLocator();

        public ServiceLocator Register<TService>(TService instance)
        {
            lock (services)
            {
                services[typeof(TService)] = instance;
            }
            return this;
        }

        public TService Resolve<TService>()
        {
            lock (services)
            {
                object service;
                return services.TryGetValue(typeof(TService), out service) ? (TService)service : default(TService);
            }
        }
    }
}

namespace MVVMSidekick.Utilities
{
    public static class TaskExHelper
    {
        public static async Task Yield()
        {
            await Task.Yield();
        }
    }
}
