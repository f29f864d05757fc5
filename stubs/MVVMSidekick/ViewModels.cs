// Stand-in for the MVVMSidekick framework: bindable models with value containers and locators,
// dispose groups, and the view-model base with the view lifecycle its overrides rely on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MVVMSidekick.Common;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Utilities;
using MVVMSidekick.Views;
using Windows.UI.Core;

namespace MVVMSidekick.ViewModels
{
    /// <summary>The backing field of a bindable property: it finds its container through LocatorFunc.</summary>
    public class Property<TProperty>
    {
        public Func<BindableBase, ValueContainer<TProperty>> LocatorFunc { get; set; }
        public ValueContainer<TProperty> Container { get; set; }
    }

    public class ValueChangedEventArgs<TProperty> : EventArgs
    {
        public ValueChangedEventArgs(string propertyName, TProperty oldValue, TProperty newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }
        public TProperty OldValue { get; private set; }
        public TProperty NewValue { get; private set; }
    }

    /// <summary>Holds one property's value and tells the model's listeners when it changes.</summary>
    public class ValueContainer<TProperty>
    {
        private readonly BindableBase model;

        public ValueContainer(string propertyName, BindableBase model, TProperty initValue)
        {
            PropertyName = propertyName;
            this.model = model;
            Value = initValue;
        }

        public string PropertyName { get; private set; }

        public TProperty Value { get; set; }

        public event EventHandler<ValueChangedEventArgs<TProperty>> ValueChanged;

        public ValueContainer<TProperty> SetValueAndTryNotify(TProperty value)
        {
            var old = Value;
            if (EqualityComparer<TProperty>.Default.Equals(old, value))
            {
                return this;
            }
            Value = value;
            ValueChanged?.Invoke(model, new ValueChangedEventArgs<TProperty>(PropertyName, old, value));
            model.RaisePropertyChanged(PropertyName);
            return this;
        }
    }

    public interface IBindable : INotifyPropertyChanged, IDisposable
    {
        void AddDisposable(IDisposable item);
    }

    public interface IDisposeGroup : IDisposable
    {
        void AddDisposable(IDisposable item);
    }

    /// <summary>One disposable kept by a group: the action that disposes it.</summary>
    public class DisposeEntry
    {
        public CallingCodeContext CallingCodeContext { get; set; }
        public bool IsNeedCheckOnFinalizer { get; set; }
        public Exception Exception { get; set; }
        public Action Action { get; set; }
    }

    /// <summary>Keeps disposables and disposes them together.</summary>
    public abstract class DisposeGroupBase : InstanceCounableBase, IDisposeGroup
    {
        private readonly List<DisposeEntry> disposeInfoList = new List<DisposeEntry>();

        public IList<DisposeEntry> DisposeInfoList
        {
            get { return disposeInfoList; }
        }

        public void AddDisposable(IDisposable item)
        {
            lock (disposeInfoList)
            {
                disposeInfoList.Add(new DisposeEntry { Action = item.Dispose });
            }
        }

        public virtual void Dispose()
        {
            DisposeEntry[] entries;
            lock (disposeInfoList)
            {
                entries = disposeInfoList.ToArray();
                disposeInfoList.Clear();
            }
            foreach (var entry in entries)
            {
                entry.Action();
            }
        }
    }

    public class DisposeGroup : DisposeGroupBase
    {
    }

    public abstract class BindableBase : DisposeGroupBase, IBindable
    {
        private EventRouter localEventRouter;

        public event PropertyChangedEventHandler PropertyChanged;

        public string BindableInstanceId { get; } = Guid.NewGuid().ToString();

        /// <summary>The validation error of the model; none unless a model sets one.</summary>
        public string Error { get; protected set; }

        public bool HasErrors
        {
            get { return !string.IsNullOrEmpty(Error); }
        }

        public bool IsValidationActivated { get; set; }

        /// <summary>While false, property changes are not notified.</summary>
        public bool IsNotificationActivated { get; set; } = true;

        /// <summary>The model's own event router.</summary>
        public EventRouter LocalEventRouter
        {
            get { return localEventRouter ?? (localEventRouter = new EventRouter()); }
            set { localEventRouter = value; }
        }

        public static bool IsInDesignMode
        {
            // Always false in this stub, unlike MVVMSidekick, where it is true while the code runs
            // inside a XAML designer.
            get { return false; }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            if (!IsNotificationActivated)
            {
                return;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ValueContainer<TProperty> Initialize<TProperty>(string propertyName, ref Property<TProperty> reference, ref Func<BindableBase, ValueContainer<TProperty>> locator, Func<TProperty> defaultValueFactory = null)
        {
            var factory = defaultValueFactory;
            return Initialize(propertyName, ref reference, ref locator, model => factory == null ? default(TProperty) : factory());
        }

        public ValueContainer<TProperty> Initialize<TProperty>(string propertyName, ref Property<TProperty> reference, ref Func<BindableBase, ValueContainer<TProperty>> locator, Func<BindableBase, TProperty> defaultValueFactory)
        {
            if (reference == null)
            {
                reference = new Property<TProperty> { LocatorFunc = locator };
            }
            if (reference.Container == null)
            {
                reference.Container = new ValueContainer<TProperty>(propertyName, this, default(TProperty));
                // The factory may read other properties, so the container exists before it runs.
                reference.Container.Value = defaultValueFactory == null ? default(TProperty) : defaultValueFactory(this);
            }
            return reference.Container;
        }
    }

    public abstract class BindableBase<TSubClassType> : BindableBase where TSubClassType : BindableBase<TSubClassType>
    {
        protected static Func<BindableBase, ValueContainer<TProperty>> RegisterContainerLocator<TProperty>(string propertyName, Func<TSubClassType, ValueContainer<TProperty>> getOrCreateLocatorMethod)
        {
            return model => getOrCreateLocatorMethod((TSubClassType)model);
        }

        public static TSubClassType CastToCurrentType(BindableBase model)
        {
            return (TSubClassType)model;
        }
    }

    public interface IViewModel : IBindable
    {
        IView View { get; }
        bool IsUIBusy { get; set; }
        StageManager StageManager { get; }
        Task OnBindedToView(IView view, IViewModel oldValue);
        Task OnUnbindedFromView(IView view, IViewModel newValue);
        Task OnBindedViewLoad(IView view);
        Task OnBindedViewUnload(IView view);
        void CloseViewAndDispose();
    }

    public abstract class ViewModelBase<TViewModel> : BindableBase<TViewModel>, IViewModel where TViewModel : ViewModelBase<TViewModel>
    {
        private bool isUIBusy;
        private StageManager stageManager;
        private readonly DisposeGroup unbindDisposeGroup = new DisposeGroup();
        private readonly DisposeGroup unloadDisposeGroup = new DisposeGroup();

        /// <summary>The view this model is bound to, set by the page.</summary>
        public IView View { get; private set; }

        public bool IsUIBusy
        {
            get { return isUIBusy; }
            set
            {
                if (isUIBusy != value)
                {
                    isUIBusy = value;
                    RaisePropertyChanged("IsUIBusy");
                }
            }
        }

        public StageManager StageManager
        {
            get { return stageManager ?? (stageManager = new StageManager(this)); }
            set { stageManager = value; }
        }

        /// <summary>Disposed when the model is unbound from its view.</summary>
        public IDisposeGroup UnbindDisposeGroup
        {
            get { return unbindDisposeGroup; }
        }

        /// <summary>Disposed when the bound view unloads.</summary>
        public IDisposeGroup UnloadDisposeGroup
        {
            get { return unloadDisposeGroup; }
        }

        /// <summary>A model outlives its view: unbinding or unloading does not dispose it.</summary>
        public bool IsDisposingWhenUnbindRequired
        {
            get { return false; }
        }

        public bool IsDisposingWhenUnloadRequired
        {
            get { return false; }
        }

        /// <summary>A model of this kind gives no result back to the page that showed it.</summary>
        public virtual bool HaveReturnValue
        {
            get { return false; }
        }

        public CoreDispatcher Dispatcher
        {
            get { return CoreWindow.GetForCurrentThread().Dispatcher; }
        }

        Task IViewModel.OnBindedToView(IView view, IViewModel oldValue)
        {
            View = view;
            return OnBindedToView(view, oldValue);
        }

        async Task IViewModel.OnUnbindedFromView(IView view, IViewModel newValue)
        {
            await OnUnbindedFromView(view, newValue);
            unbindDisposeGroup.Dispose();
        }

        Task IViewModel.OnBindedViewLoad(IView view)
        {
            return OnBindedViewLoad(view);
        }

        async Task IViewModel.OnBindedViewUnload(IView view)
        {
            await OnBindedViewUnload(view);
            unloadDisposeGroup.Dispose();
        }

        protected virtual Task OnBindedToView(IView view, IViewModel oldValue)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnUnbindedFromView(IView view, IViewModel newValue)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnBindedViewLoad(IView view)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnBindedViewUnload(IView view)
        {
            return Task.CompletedTask;
        }

        /// <summary>Runs a task for the model; with isSupressException a failure is only reported.</summary>
        public async Task ExecuteTask(Func<Task> taskBody, bool isSupressException = false)
        {
            try
            {
                await taskBody();
            }
            catch (Exception ex) when (isSupressException)
            {
                Console.Error.WriteLine(typeof(TViewModel).Name + ": " + ex.Message);
            }
        }

        /// <summary>Closes the view showing this model (the stage goes back) and disposes the model.</summary>
        public void CloseViewAndDispose()
        {
            StageManager.CloseView(this);
            Dispose();
        }
    }

    public static class DisposeWithExtensions
    {
        public static T DisposeWith<T>(this T item, IBindable model) where T : IDisposable
        {
            model.AddDisposable(item);
            return item;
        }
    }

    public class CommandModel<TCommand, TResource> : BindableBase<CommandModel<TCommand, TResource>>, System.Windows.Input.ICommand where TCommand : System.Windows.Input.ICommand
    {
        private TResource resource;
        private IViewModel busyModel;
        private bool canExecuteWhenBusy = true;

        public CommandModel(TCommand commandCore, TResource resource)
        {
            CommandCore = commandCore;
            this.resource = resource;
            commandCore.CanExecuteChanged += (s, e) => CanExecuteChanged?.Invoke(this, e);
        }

        public TCommand CommandCore { get; private set; }

        public TResource Resource
        {
            get { return resource; }
            set
            {
                resource = value;
                RaisePropertyChanged("Resource");
            }
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>A command that listens to its model's busy flag is available while the model is not busy (or always, with canExecuteWhenBusy).</summary>
        public bool CanExecute(object parameter)
        {
            if (busyModel != null)
            {
                return canExecuteWhenBusy || !busyModel.IsUIBusy;
            }
            return CommandCore.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            CommandCore.Execute(parameter);
        }

        /// <summary>Ties the command's availability to the model's busy flag: it cannot run while the model is busy, unless canExecuteWhenBusy.</summary>
        public CommandModel<TCommand, TResource> ListenToIsUIBusy(IViewModel model, bool canExecuteWhenBusy = false)
        {
            busyModel = model;
            this.canExecuteWhenBusy = canExecuteWhenBusy;
            model.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsUIBusy")
                {
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            return this;
        }
    }
}

namespace MVVMSidekick.Common
{
    /// <summary>The root of the framework's disposable objects.</summary>
    public abstract class InstanceCounableBase
    {
    }
}

namespace MVVMSidekick.Utilities
{
    /// <summary>Where a disposable was registered.</summary>
    public class CallingCodeContext
    {
    }
}
