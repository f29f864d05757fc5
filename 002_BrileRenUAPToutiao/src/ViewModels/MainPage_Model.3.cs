/*
 * Declares the bindable state and commands of the main page's view model, using MVVMSidekick's
 * pattern in which each property has a static locator, a default-value factory and a container
 * that holds the value for each instance. Reading or writing a property goes through its locator,
 * which has Initialize supply the container for that instance from the factory. Setting a property
 * through SetValueAndTryNotify raises change notification for bindings. Each command factory
 * builds a ReactiveCommand and routes its execution to an async method of the view model. It then
 * publishes each execution to the default event router under a token and ties the subscription's
 * lifetime to the view model.
 */
using System;
using System.Reactive.Linq;
using System.Runtime.Serialization;
using BrileRen.UAP.Toutiao.Models;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;

using Microsoft.Xaml.Interactivity;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using MVVMSidekick;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using MVVMSidekick.Views;
using Windows.UI.Xaml.Controls;
using BrileRen.UAP.Common.Models;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    public partial class MainPage_Model
        : ViewModelBase<MainPage_Model>
    {


        /// <summary>
        /// CurrentTheme Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator =
        RegisterContainerLocator<ElementTheme>("CurrentTheme", model =>
        {
            // Initialize receives this instance's backing field and the static locator by
            // reference, together with the default factory, so each view model gets its own
            // container filled from that factory. The name string passed here matches the one
            // given to RegisterContainerLocator.
            return model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory);
        });
        /// <summary>
        /// Reads the theme from the shared CommonAppSettings singleton when the factory runs, so a
        /// new view model starts from the stored setting instead of from a fixed constant.
        /// </summary>
        static Func<ElementTheme> _CurrentThemeDefaultValueFactory =
            () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;
        /// <summary>
        /// CurrentTheme Property
        /// </summary>
        [DataMember]
        public ElementTheme CurrentTheme
        {
            // Every read calls the locator with this instance to reach its container, and the
            // value comes from that container.
            get { return _CurrentThemeLocator(this).Value; }
            // SetValueAndTryNotify stores the value and raises property-change notification, so
            // anything bound to CurrentTheme, such as an element's RequestedTheme, can follow it.
            set { _CurrentThemeLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// UserCity Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _UserCityLocator =
        RegisterContainerLocator<string>("UserCity", model =>
        {
            // Registered under "UserCity" with the same shape as CurrentTheme: static locator,
            // per-instance field and default factory.
            return model.Initialize("UserCity", ref model._UserCity, ref _UserCityLocator, _UserCityDefaultValueFactory);
        });
        /// <summary>
        /// The default is null, so code or bindings that read UserCity before it is assigned must
        /// handle the absence of a city.
        /// </summary>
        static Func<string> _UserCityDefaultValueFactory =
            () => null;
        /// <summary>
        /// UserCity Property
        /// </summary>
        [DataMember]
        public string UserCity
        {
            get { return _UserCityLocator(this).Value; }
            // Assigning the same property again still goes through the container, which decides
            // whether a change notification is raised.
            set { _UserCityLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// UserCategoryItemList Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ObservableCollection<UserCategoryItem>>> _UserCategoryItemListLocator =
        RegisterContainerLocator<ObservableCollection<UserCategoryItem>>("UserCategoryItemList", model =>
        {
            // Registered under "UserCategoryItemList". Its default factory supplies an empty list
            // instead of null.
            return model.Initialize("UserCategoryItemList", ref model._UserCategoryItemList, ref _UserCategoryItemListLocator, _UserCategoryItemListDefaultValueFactory);
        });
        /// <summary>
        /// The factory builds a new collection on each call, so every view model instance gets its
        /// own list and none share a static one. Callers can add items at once without a null
        /// check.
        /// </summary>
        static Func<ObservableCollection<UserCategoryItem>> _UserCategoryItemListDefaultValueFactory =
            () => new ObservableCollection<UserCategoryItem>();
        /// <summary>
        /// UserCategoryItemList Property
        /// </summary>
        [DataMember]
        public ObservableCollection<UserCategoryItem> UserCategoryItemList
        {
            get { return _UserCategoryItemListLocator(this).Value; }
            // Replacing the whole collection notifies through the container. Adding or removing
            // items is announced by ObservableCollection's own collection-changed events instead.
            set { _UserCategoryItemListLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// AllCategoryItemList Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ObservableCollection<CategoryItem>>> _AllCategoryItemListLocator =
        RegisterContainerLocator<ObservableCollection<CategoryItem>>("AllCategoryItemList", model =>
        {
            // Registered under "AllCategoryItemList", holding CategoryItem entries rather than
            // UserCategoryItem.
            return model.Initialize("AllCategoryItemList", ref model._AllCategoryItemList, ref _AllCategoryItemListLocator, _AllCategoryItemListDefaultValueFactory);
        });
        /// <summary>
        /// A fresh empty collection per instance, for the same reason as UserCategoryItemList.
        /// </summary>
        static Func<ObservableCollection<CategoryItem>> _AllCategoryItemListDefaultValueFactory =
            () => new ObservableCollection<CategoryItem>();
        /// <summary>
        /// AllCategoryItemList Property
        /// </summary>
        [DataMember]
        public ObservableCollection<CategoryItem> AllCategoryItemList
        {
            get { return _AllCategoryItemListLocator(this).Value; }
            set { _AllCategoryItemListLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// SelectedCategoryItemList Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ObservableCollection<CategorySelectedItem>>> _SelectedCategoryItemListLocator =
        RegisterContainerLocator<ObservableCollection<CategorySelectedItem>>("SelectedCategoryItemList", model =>
        {
            // Registered under "SelectedCategoryItemList". Its element type, CategorySelectedItem,
            // differs from the other category lists.
            return model.Initialize("SelectedCategoryItemList", ref model._SelectedCategoryItemList, ref _SelectedCategoryItemListLocator, _SelectedCategoryItemListDefaultValueFactory);
        });
        /// <summary>
        /// Starts empty for each view model, so a bound list shows no selected categories until
        /// items are added.
        /// </summary>
        static Func<ObservableCollection<CategorySelectedItem>> _SelectedCategoryItemListDefaultValueFactory =
            () => new ObservableCollection<CategorySelectedItem>();
        /// <summary>
        /// SelectedCategoryItemList Property
        /// </summary>
        [DataMember]
        public ObservableCollection<CategorySelectedItem> SelectedCategoryItemList
        {
            get { return _SelectedCategoryItemListLocator(this).Value; }
            set { _SelectedCategoryItemListLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// NoSelectedCategoryItemList Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ObservableCollection<CategoryItem>>> _NoSelectedCategoryItemListLocator =
        RegisterContainerLocator<ObservableCollection<CategoryItem>>("NoSelectedCategoryItemList", model =>
        {
            // Registered under "NoSelectedCategoryItemList", which holds CategoryItem entries like
            // AllCategoryItemList.
            return model.Initialize("NoSelectedCategoryItemList", ref model._NoSelectedCategoryItemList, ref _NoSelectedCategoryItemListLocator, _NoSelectedCategoryItemListDefaultValueFactory);
        });
        /// <summary>
        /// Each instance again receives its own empty collection from this factory.
        /// </summary>
        static Func<ObservableCollection<CategoryItem>> _NoSelectedCategoryItemListDefaultValueFactory =
            () => new ObservableCollection<CategoryItem>();
        /// <summary>
        /// NoSelectedCategoryItemList Property
        /// </summary>
        [DataMember]
        public ObservableCollection<CategoryItem> NoSelectedCategoryItemList
        {
            get { return _NoSelectedCategoryItemListLocator(this).Value; }
            // Setting a new collection replaces the reference held by the container and notifies
            // bindings, which then rebind to the new list.
            set { _NoSelectedCategoryItemListLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// IsShowSelectCategory Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsShowSelectCategoryLocator =
        RegisterContainerLocator<bool>("IsShowSelectCategory", model =>
        {
            // Registered under "IsShowSelectCategory".
            return model.Initialize("IsShowSelectCategory", ref model._IsShowSelectCategory, ref _IsShowSelectCategoryLocator, _IsShowSelectCategoryDefaultValueFactory);
        });
        /// <summary>
        /// False by default, so the category-selection state starts off for a new view model.
        /// </summary>
        static Func<bool> _IsShowSelectCategoryDefaultValueFactory =
            () => false;
        /// <summary>
        /// IsShowSelectCategory Property
        /// </summary>
        [DataMember]
        public bool IsShowSelectCategory
        {
            get { return _IsShowSelectCategoryLocator(this).Value; }
            set { _IsShowSelectCategoryLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// IsEnabledEditCategory Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsEnabledEditCategoryLocator =
        RegisterContainerLocator<bool>("IsEnabledEditCategory", model =>
        {
            // Registered under "IsEnabledEditCategory".
            return model.Initialize("IsEnabledEditCategory", ref model._IsEnabledEditCategory, ref _IsEnabledEditCategoryLocator, _IsEnabledEditCategoryDefaultValueFactory);
        });
        /// <summary>
        /// False by default, so category editing starts disabled until code sets the flag.
        /// </summary>
        static Func<bool> _IsEnabledEditCategoryDefaultValueFactory =
            () => false;
        /// <summary>
        /// IsEnabledEditCategory Property
        /// </summary>
        [DataMember]
        public bool IsEnabledEditCategory
        {
            get { return _IsEnabledEditCategoryLocator(this).Value; }
            set { _IsEnabledEditCategoryLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// IsEnabledReorderCategory Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsEnabledReorderCategoryLocator =
        RegisterContainerLocator<bool>("IsEnabledReorderCategory", model =>
        {
            // Registered under "IsEnabledReorderCategory".
            return model.Initialize("IsEnabledReorderCategory", ref model._IsEnabledReorderCategory, ref _IsEnabledReorderCategoryLocator, _IsEnabledReorderCategoryDefaultValueFactory);
        });
        /// <summary>
        /// False by default, matching the Disabled default of CurrentCategoryListReorderMode below.
        /// </summary>
        static Func<bool> _IsEnabledReorderCategoryDefaultValueFactory =
            () => false;
        /// <summary>
        /// IsEnabledReorderCategory Property
        /// </summary>
        [DataMember]
        public bool IsEnabledReorderCategory
        {
            get { return _IsEnabledReorderCategoryLocator(this).Value; }
            set { _IsEnabledReorderCategoryLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// CurrentCategoryListReorderMode Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<ListViewReorderMode>> _CurrentCategoryListReorderModeLocator =
        RegisterContainerLocator<ListViewReorderMode>("CurrentCategoryListReorderMode", model =>
        {
            return model.Initialize("CurrentCategoryListReorderMode", ref model._CurrentCategoryListReorderMode, ref _CurrentCategoryListReorderModeLocator, _CurrentCategoryListReorderModeDefaultValueFactory);
        });
        /// <summary>
        /// ListViewReorderMode.Disabled keeps drag reordering off in a bound ListView until this
        /// property is set to Enabled.
        /// </summary>
        static Func<ListViewReorderMode> _CurrentCategoryListReorderModeDefaultValueFactory =
            () => ListViewReorderMode.Disabled;
        /// <summary>
        /// CurrentCategoryListReorderMode Property
        /// </summary>
        [DataMember]
        public ListViewReorderMode CurrentCategoryListReorderMode
        {
            get { return _CurrentCategoryListReorderModeLocator(this).Value; }
            // Because the value is a ListViewReorderMode, it can be bound directly to a ListView's
            // ReorderMode.
            set { _CurrentCategoryListReorderModeLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// HasChanged Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _HasChangedLocator =
        RegisterContainerLocator<bool>("HasChanged", model =>
        {
            // Registered under "HasChanged".
            return model.Initialize("HasChanged", ref model._HasChanged, ref _HasChangedLocator, _HasChangedDefaultValueFactory);
        });
        /// <summary>
        /// Starts false for every new view model.
        /// </summary>
        static Func<bool> _HasChangedDefaultValueFactory =
            () => false;
        /// <summary>
        /// HasChanged Property
        /// </summary>
        [DataMember]
        public bool HasChanged
        {
            get { return _HasChangedLocator(this).Value; }
            set { _HasChangedLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// CommandSelectCategory Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandSelectCategoryDefaultValueFactory =
            (model) =>
            {

                // resource is the payload that CreateCommandModel attaches to the command for the
                // view to use. Here it is simply the command's name.
                var resource = "SelectCategory";
                // token labels each execution when it is published to the default event router, so
                // listeners can tell which command fired.
                const string token = "SelectCategory";
                // CastToCurrentType turns the BindableBase handed to the factory into
                // MainPage_Model, so the lambda can call that class's methods.
                var vm = CastToCurrentType(model);
                // Passing true makes the command executable from the start. Setting ViewModel
                // links the command back to the model that owns it.
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                // On each execution the pipeline first runs the async handler as a UI busy task
                // and then notifies the event router. Subscribe is required because an Rx chain
                // does nothing until it is subscribed, and DisposeWith ends the subscription when
                // the view model is disposed.
                command
                 .DoExecuteUIBusyTask(vm, async (e) =>
                 {
                     // The execution parameter e is passed through unchanged to
                     // ExequteAppBarItemCommand.
                     await vm.ExequteAppBarItemCommand(e);
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                // ListenToIsUIBusy with false ties the command's availability to the view model's
                // busy state, so the command is not offered while a busy task, such as this
                // handler, is running.
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandSelectCategory Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandSelectCategoryLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandSelectCategory", model =>
        {
            // Command containers are registered the same way as properties, so each view model
            // instance gets its own command model built by the factory above.
            return model.Initialize("CommandSelectCategory", ref model._CommandSelectCategory, ref _CommandSelectCategoryLocator, _CommandSelectCategoryDefaultValueFactory);
        });


        /// <summary>
        /// CommandEditCategory Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandEditCategoryDefaultValueFactory =
            (model) =>
            {

                var resource = "EditCategory";
                const string token = "EditCategory";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUIBusyTask(vm, async (e) =>
                 {
                     // This uses the same pipeline as CommandSelectCategory. The parameter goes to
                     // ExequteCommandAppbarEdit, and the run is marked as busy.
                     await vm.ExequteCommandAppbarEdit(e);
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandEditCategory Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandEditCategoryLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandEditCategory", model =>
        {
            return model.Initialize("CommandEditCategory", ref model._CommandEditCategory, ref _CommandEditCategoryLocator, _CommandEditCategoryDefaultValueFactory);
        });


        /// <summary>
        /// CommandReorderCategory Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandReorderCategoryDefaultValueFactory =
            (model) =>
            {

                var resource = "ReorderCategory";
                const string token = "ReorderCategory";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUIBusyTask(vm, async (e) =>
                 {
                     // The parameter goes to ExequteCommandAppbarMove. Because this is a busy
                     // task, the edit and select commands are not available while it runs.
                     await vm.ExequteCommandAppbarMove(e);
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandReorderCategory Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandReorderCategoryLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandReorderCategory", model =>
        {
            return model.Initialize("CommandReorderCategory", ref model._CommandReorderCategory, ref _CommandReorderCategoryLocator, _CommandReorderCategoryDefaultValueFactory);
        });



        /// <summary>
        /// PivotSelectedIndex Notification
        /// </summary>
        static Func<BindableBase, ValueContainer<int>> _PivotSelectedIndexLocator =
        RegisterContainerLocator<int>("PivotSelectedIndex", model =>
        {
            // Registered under "PivotSelectedIndex".
            return model.Initialize("PivotSelectedIndex", ref model._PivotSelectedIndex, ref _PivotSelectedIndexLocator, _PivotSelectedIndexDefaultValueFactory);
        });
        /// <summary>
        /// Zero selects the first pivot item when the page is first bound.
        /// </summary>
        static Func<int> _PivotSelectedIndexDefaultValueFactory =
            () => 0;
        /// <summary>
        /// PivotSelectedIndex Property
        /// </summary>
        [DataMember]
        public int PivotSelectedIndex
        {
            get { return _PivotSelectedIndexLocator(this).Value; }
            // A pivot whose SelectedIndex is bound two-way writes the user's choice back through
            // this setter.
            set { _PivotSelectedIndexLocator(this).SetValueAndTryNotify(value); }
        }


        /// <summary>
        /// CommandNavToSettings Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToSettingsDefaultValueFactory =
            (model) =>
            {

                var resource = "NavToSettings";
                const string token = "NavToSettings";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                // DoExecuteUITask runs the handler without the busy marking that
                // DoExecuteUIBusyTask applies, so navigating to settings does not disable the
                // busy-aware commands.
                command
                 .DoExecuteUITask(vm, async (e) =>
                 {
                     // Unlike the About and profile commands, the execution parameter is forwarded
                     // here.
                     await vm.ExequteSettingsCommand(e);
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandNavToSettings Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToSettingsLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToSettings", model =>
        {
            return model.Initialize("CommandNavToSettings", ref model._CommandNavToSettings, ref _CommandNavToSettingsLocator, _CommandNavToSettingsDefaultValueFactory);
        });


        /// <summary>
        /// CommandSetCustomTheme Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, AppBarItem>> _CommandSetCustomThemeDefaultValueFactory =
            (model) =>
            {
                // The AppBarItem is created once, when the factory runs, and captured by the
                // execute lambda. ExecuteSetCustomThemeAsync therefore receives this same instance
                // every time and can change its label and icon in place.
                var resource = new AppBarItem();
                // The font family is looked up from application resources by key. The as cast
                // yields null if that entry is not a FontFamily.
                var fontAwesomeFontFamily = Application.Current.Resources["FontAwesomeFontFamily"] as FontFamily;
                // The theme is read when the command is built. Dark or Default gives the label
                // "夜间模式" (night mode) with one glyph, and any other value, such as Light, gives
                // "日间模式" (day mode) with the other glyph.
                if (SingletonProvider<CommonAppSettings>.Instance.CurrentTheme == ElementTheme.Dark || SingletonProvider<CommonAppSettings>.Instance.CurrentTheme == ElementTheme.Default)
                {
                    resource.Label = "夜间模式";
                    resource.Icon = new FontIcon()
                    {
                        FontFamily = fontAwesomeFontFamily,
                        Glyph = "\uf186"
                    };
                }
                else
                {
                    resource.Label = "日间模式";
                    resource.Icon = new FontIcon()
                    {
                        FontFamily = fontAwesomeFontFamily,
                        Glyph = "\uf185"
                    };
                }

                // Only the token is a name string here, because the resource slot holds the
                // AppBarItem.
                const string token = "SetCustomTheme";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUITask(vm, async (e) =>
                 {
                     // The execution parameter is ignored, and the handler works only on the
                     // captured item and font family.
                     await vm.ExecuteSetCustomThemeAsync(resource, fontAwesomeFontFamily);
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                // The command model carries the AppBarItem, so the view can bind to its label and
                // icon instead of to a string.
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandSetCustomTheme Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, AppBarItem>>> _CommandSetCustomThemeLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, AppBarItem>>("CommandSetCustomTheme", model =>
        {
            return model.Initialize("CommandSetCustomTheme", ref model._CommandSetCustomTheme, ref _CommandSetCustomThemeLocator, _CommandSetCustomThemeDefaultValueFactory);
        });


        /// <summary>
        /// CommandNavToAbout Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToAboutDefaultValueFactory =
            (model) =>
            {

                var resource = "NavToAbout";
                const string token = "NavToAbout";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUITask(vm, async (e) =>
                 {
                     // No parameter is passed. The handler takes none, and the run is not marked
                     // as busy.
                     await vm.ExecuteNavToAboutAsync();
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandNavToAbout Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToAboutLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToAbout", model =>
        {
            return model.Initialize("CommandNavToAbout", ref model._CommandNavToAbout, ref _CommandNavToAboutLocator, _CommandNavToAboutDefaultValueFactory);
        });


        /// <summary>
        /// CommandReview Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandReviewDefaultValueFactory =
            (model) =>
            {

                var resource = "Review";
                const string token = "Review";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUITask(vm, async (e) =>
                 {
                     // LaunchUriAsync hands the ms-windows-store protocol URI to the system, which
                     // opens the Store's review page. The returned bool is not checked.
                     await Launcher.LaunchUriAsync(new Uri("ms-windows-store:REVIEW?PFN=YOUR_PACKAGE_FAMILY_NAME"));
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandReview Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandReviewLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandReview", model =>
        {
            return model.Initialize("CommandReview", ref model._CommandReview, ref _CommandReviewLocator, _CommandReviewDefaultValueFactory);
        });


        /// <summary>
        /// CommandRefresh Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandRefreshDefaultValueFactory =
            (model) =>
            {
                // Unlike the other commands, the resource is display text ("刷新", refresh) rather
                // than the command name.
                const string resource = "刷新";
                const string token = "Refresh";
                var vm = CastToCurrentType(model);

                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUIBusyTask(vm, async (e) =>
                 {
                     // Page data is reloaded through UpdateDataAsync as a busy task. Combined with
                     // ListenToIsUIBusy, this keeps the refresh command unavailable while a
                     // refresh is in progress.
                     await vm.UpdateDataAsync();
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandRefresh Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandRefreshLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandRefresh", model =>
        {
            return model.Initialize("CommandRefresh", ref model._CommandRefresh, ref _CommandRefreshLocator, _CommandRefreshDefaultValueFactory);
        });


        /// <summary>
        /// CommandNavToUserProfile Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToUserProfileDefaultValueFactory =
            (model) =>
            {

                var resource = "NavToUserProfile";
                const string token = "NavToUserProfile";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUITask(vm, async (e) =>
                 {
                     // Profile navigation runs as a plain UI task, like Settings and About.
                     await vm.ExecuteNavToUserProfileAsync();
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandNavToUserProfile Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToUserProfileLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToUserProfile", model =>
        {
            return model.Initialize("CommandNavToUserProfile", ref model._CommandNavToUserProfile, ref _CommandNavToUserProfileLocator, _CommandNavToUserProfileDefaultValueFactory);
        });


        /// <summary>
        /// CommandNavToSearch Command
        /// </summary>
        readonly static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToSearchDefaultValueFactory =
            (model) =>
            {

                var resource = "NavToSearch";
                const string token = "NavToSearch";
                var vm = CastToCurrentType(model);
                ReactiveCommand command = new ReactiveCommand(true); command.ViewModel = model;
                command
                 .DoExecuteUIBusyTask(vm, async (e) =>
                 {
                     // Search navigation uses the busy variant, unlike the other navigation
                     // commands. While it runs, the busy-aware commands are not available.
                     await vm.ExecuteNavToSearchAsync();
                 })
                .DoNotifyDefaultEventRouter(vm, token)
                .Subscribe()
                 .DisposeWith(vm);
                var result = command.CreateCommandModel(resource);
                result.ListenToIsUIBusy(vm, false);
                return result;
            };
        /// <summary>
        /// CommandNavToSearch Command
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToSearchLocator =
        RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToSearch", model =>
        {
            // This is the last container registered in this part of the class, following the same
            // Initialize pattern as every property and command above.
            return model.Initialize("CommandNavToSearch", ref model._CommandNavToSearch, ref _CommandNavToSearchLocator, _CommandNavToSearchDefaultValueFactory);
        });

    }
}
