// Stand-in for the MVVMSidekick framework: the page that binds its view model, the view
// locator, and the stage that shows a view model's page in the root frame.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MVVMSidekick.ViewModels;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace MVVMSidekick.Views
{
    public enum ViewType
    {
        Page,
        Window,
        Control,
    }

    public interface IView
    {
        IViewModel ViewModel { get; set; }
        ViewType ViewType { get; }
        object ContentObject { get; }
    }

    /// <summary>
    /// Binds its view model to its content's DataContext (or takes the one its XAML gave), and
    /// drives the model's lifecycle: bound, view loaded, view unloaded, and disposed when the
    /// page is left by going back.
    /// </summary>
    public class MVVMPage : Page, IView
    {
        private IViewModel viewModel;

        public MVVMPage() : this(null) { }

        public MVVMPage(IViewModel model)
        {
            viewModel = model;
            Loaded += async (s, e) =>
            {
                var content = Content as FrameworkElement;
                if (viewModel == null)
                {
                    ViewModel = content?.DataContext as IViewModel;
                }
                else if (content != null && content.DataContext != viewModel)
                {
                    await Bind(null);
                }
                if (viewModel != null)
                {
                    await viewModel.OnBindedViewLoad(this);
                }
            };
            Unloaded += async (s, e) =>
            {
                if (viewModel != null)
                {
                    await viewModel.OnBindedViewUnload(this);
                }
            };
        }

        public IViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                var old = viewModel;
                viewModel = value;
                if (value != null)
                {
                    var ignored = Bind(old);
                }
            }
        }

        public ViewType ViewType
        {
            get { return ViewType.Page; }
        }

        public object ContentObject
        {
            get { return Content; }
            set { Content = (UIElement)value; }
        }

        private Task Bind(IViewModel old)
        {
            var content = Content as FrameworkElement;
            if (content != null)
            {
                content.DataContext = viewModel;
            }
            return viewModel.OnBindedToView(this, old);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var model = e.Parameter as IViewModel;
            if (model != null && model != viewModel)
            {
                ViewModel = model;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            if (e.NavigationMode == NavigationMode.Back && viewModel != null)
            {
                var model = viewModel;
                var ignored = model.OnUnbindedFromView(this, null);
                model.Dispose();
            }
        }

        protected void LoadState(object navigationParameter, Dictionary<string, object> pageState) { }

        protected void SaveState(Dictionary<string, object> pageState) { }
    }

    /// <summary>Which view shows which view model.</summary>
    public class ViewModelLocator<TViewModel> where TViewModel : class
    {
        public static ViewModelLocator<TViewModel> Instance { get; } = new ViewModelLocator<TViewModel>();

        internal Func<object, TViewModel> Factory { get; private set; }

        public ViewModelLocator<TViewModel> Register(Func<object, TViewModel> factory, bool alwaysNew)
        {
            Factory = factory;
            return this;
        }

        public ViewMapper<TViewModel> GetViewMapper()
        {
            return new ViewMapper<TViewModel>();
        }
    }

    public class ViewMapper<TViewModel>
    {
        public ViewMapper<TViewModel> MapToDefault<TView>() where TView : class, IView
        {
            ViewMap.Views[typeof(TViewModel)] = typeof(TView);
            return this;
        }
    }

    internal static class ViewMap
    {
        public static readonly Dictionary<Type, Type> Views = new Dictionary<Type, Type>();
    }

    public class StageManager
    {
        private readonly IViewModel owner;

        public StageManager(IViewModel owner)
        {
            this.owner = owner;
        }

        /// <summary>The frame that shows the owner's view, else the window's.</summary>
        public Stage DefaultStage
        {
            get { return new Stage((owner?.View as Page)?.Frame ?? Window.Current.Content as Frame); }
        }

        internal void CloseView(IViewModel model)
        {
            var frame = DefaultStage.Frame;
            if (frame != null && (frame.Content as IView)?.ViewModel == model && frame.CanGoBack)
            {
                frame.GoBack();
            }
        }
    }

    public class Stage
    {
        private readonly Frame frame;

        public Stage(Frame frame)
        {
            this.frame = frame;
        }

        public Frame Frame
        {
            get { return frame; }
        }

        /// <summary>Navigates the frame to the page mapped to the view model, which binds the two.</summary>
        public Task<TTarget> Show<TTarget>(TTarget targetViewModel, string viewMappingKey = null) where TTarget : class, IViewModel
        {
            Type viewType;
            if (!ViewMap.Views.TryGetValue(targetViewModel.GetType(), out viewType))
            {
                throw new InvalidOperationException("No view is mapped to " + targetViewModel.GetType().Name);
            }
            frame.Navigate(viewType, targetViewModel);
            return Task.FromResult(targetViewModel);
        }
    }
}
