/*
 * Settings page view model that copies app-wide options from the CommonAppSettings singleton into
 * bindable properties when it is constructed, lets the bound view edit them, and writes four of
 * them back when the view unloads. When the view loads, it fills a city list, first from a local
 * data file and otherwise from the API service, and then selects the saved user city if that city
 * appears in the list. Three commands reset the device identifiers, add up the size of the
 * temporary folder's files, and delete those files. Each command runs as a UI busy task whose
 * subscription is disposed with the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using MVVMSidekick.Commands;
using MVVMSidekick.Services;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Utilities;
using MVVMSidekick.Reactive;
using Windows.UI.Popups;
using System.Reactive.Linq;
using System.Linq;
using Windows.Storage;
using Windows.UI.Xaml;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    /// <summary>
    /// SettingsPage的ViewModel
    /// </summary>
    [DataContract]
    public class SettingsPage_Model : ViewModelBase<SettingsPage_Model>
    {
        /// <summary>
        /// Awaits the city list load before calling the base load, so CityItemList and
        /// CurrentUserCity are already filled when the base view load runs.
        /// </summary>
        protected override async Task OnBindedViewLoad(IView view)
        {
            ///额外的操作：当viw被激活时
            await ExecuteTask(LoadCityItemList, true);
            await base.OnBindedViewLoad(view);
        }

        /// <summary>
        /// Copies the edited flags back into the CommonAppSettings singleton; this is the only
        /// place in this view model where those edits reach the shared settings, so changes are
        /// saved only when the view unloads.
        /// </summary>
        protected override Task OnBindedViewUnload(IView view)
        {
            SingletonProvider<CommonAppSettings>.Instance.IsShowStatusBar = IsShowStatusBar;
            SingletonProvider<CommonAppSettings>.Instance.IsEnableDoubleBackKeyPressToExit = IsEnableDoubleBackKeyPressToExit;
            SingletonProvider<CommonAppSettings>.Instance.IsCompletelyExit = IsCompletelyExit;
            SingletonProvider<CommonAppSettings>.Instance.IsEnableSaveTrafficMode = IsEnableSaveTrafficMode;
            // CurrentUserCity stays null when the saved city was not found in the list; the saved
            // city is then kept.
            SingletonProvider<AppSettings>.Instance.UserCity = CurrentUserCity ?? SingletonProvider<AppSettings>.Instance.UserCity;
            return base.OnBindedViewUnload(view);
        }

        /// <summary>
        /// Overwrites the false defaults of four flags with the values currently stored in
        /// CommonAppSettings; CurrentTheme gets its value through its default factory instead, and
        /// IsEnableCardMode is not loaded here.
        /// </summary>
        public SettingsPage_Model()
        {
            this.IsShowStatusBar = SingletonProvider<CommonAppSettings>.Instance.IsShowStatusBar;
            this.IsEnableDoubleBackKeyPressToExit = SingletonProvider<CommonAppSettings>.Instance.IsEnableDoubleBackKeyPressToExit;
            this.IsCompletelyExit = SingletonProvider<CommonAppSettings>.Instance.IsCompletelyExit;
            this.IsEnableSaveTrafficMode = SingletonProvider<CommonAppSettings>.Instance.IsEnableSaveTrafficMode;
        }

        /// <summary>
        /// Each bindable property follows the same pattern: a Property field whose LocatorFunc is a
        /// static locator, a public accessor that goes through that locator, and a default value
        /// factory used when the container is first initialized.
        /// </summary>
        protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme> { LocatorFunc = _CurrentThemeLocator };
        /// <summary>
        /// Sets and gets the CurrentTheme property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ElementTheme CurrentTheme
        {
            // Reads go through the static locator, which finds or creates this instance's value
            // container; the field is not read directly.
            get { return _CurrentThemeLocator(this).Value; }
            // SetValueAndTryNotify stores the value and raises PropertyChanged for bindings.
            set { _CurrentThemeLocator(this).SetValueAndTryNotify(value); }
        }
        /// <summary>
        /// The locator registers the name "CurrentTheme" and initializes the container from the
        /// field, the locator itself and the default factory passed by ref; the name string must
        /// match the property name for change notification.
        /// </summary>
        static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// The default is the theme currently stored in CommonAppSettings and is read when the
        /// container is first initialized, not when the class is loaded.
        /// </summary>
        static Func<ElementTheme> _CurrentThemeDefaultValueFactory = () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;

        protected Property<bool> _IsShowStatusBar = new Property<bool> { LocatorFunc = _IsShowStatusBarLocator };
        /// <summary>
        /// Sets and gets the IsShowStatusBar property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsShowStatusBar
        {
            get { return _IsShowStatusBarLocator(this).Value; }
            set { _IsShowStatusBarLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<bool>> _IsShowStatusBarLocator = RegisterContainerLocator<bool>("IsShowStatusBar", model => model.Initialize("IsShowStatusBar", ref model._IsShowStatusBar, ref _IsShowStatusBarLocator, _IsShowStatusBarDefaultValueFactory));
        /// <summary>
        /// False is only a placeholder, because the constructor replaces it with the stored
        /// setting.
        /// </summary>
        static Func<bool> _IsShowStatusBarDefaultValueFactory = () => false;

        protected Property<bool> _IsEnableDoubleBackKeyPressToExit = new Property<bool> { LocatorFunc = _IsEnableDoubleBackKeyPressToExitLocator };
        /// <summary>
        /// Sets and gets the IsEnableDoubleBackKeyPressToExit property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsEnableDoubleBackKeyPressToExit
        {
            get { return _IsEnableDoubleBackKeyPressToExitLocator(this).Value; }
            set { _IsEnableDoubleBackKeyPressToExitLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<bool>> _IsEnableDoubleBackKeyPressToExitLocator = RegisterContainerLocator<bool>("IsEnableDoubleBackKeyPressToExit", model => model.Initialize("IsEnableDoubleBackKeyPressToExit", ref model._IsEnableDoubleBackKeyPressToExit, ref _IsEnableDoubleBackKeyPressToExitLocator, _IsEnableDoubleBackKeyPressToExitDefaultValueFactory));
        static Func<bool> _IsEnableDoubleBackKeyPressToExitDefaultValueFactory = () => false;

        protected Property<bool> _IsCompletelyExit = new Property<bool> { LocatorFunc = _IsCompletelyExitLocator };
        /// <summary>
        /// Sets and gets the IsCompletelyExit property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsCompletelyExit
        {
            get { return _IsCompletelyExitLocator(this).Value; }
            set { _IsCompletelyExitLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<bool>> _IsCompletelyExitLocator = RegisterContainerLocator<bool>("IsCompletelyExit", model => model.Initialize("IsCompletelyExit", ref model._IsCompletelyExit, ref _IsCompletelyExitLocator, _IsCompletelyExitDefaultValueFactory));
        static Func<bool> _IsCompletelyExitDefaultValueFactory = () => false;

        protected Property<bool> _IsEnableCardMode = new Property<bool> { LocatorFunc = _IsEnableCardModeLocator };
        /// <summary>
        /// Sets and gets the IsEnableCardMode property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsEnableCardMode
        {
            get { return _IsEnableCardModeLocator(this).Value; }
            set { _IsEnableCardModeLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<bool>> _IsEnableCardModeLocator = RegisterContainerLocator<bool>("IsEnableCardMode", model => model.Initialize("IsEnableCardMode", ref model._IsEnableCardMode, ref _IsEnableCardModeLocator, _IsEnableCardModeDefaultValueFactory));
        /// <summary>
        /// No stored setting is copied in or written back for this flag, so it starts false on each
        /// new view model.
        /// </summary>
        static Func<bool> _IsEnableCardModeDefaultValueFactory = () => false;

        protected Property<bool> _IsEnableSaveTrafficMode = new Property<bool> { LocatorFunc = _IsEnableSaveTrafficModeLocator };
        /// <summary>
        /// Sets and gets the IsEnableSaveTrafficMode property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsEnableSaveTrafficMode
        {
            get { return _IsEnableSaveTrafficModeLocator(this).Value; }
            set { _IsEnableSaveTrafficModeLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<bool>> _IsEnableSaveTrafficModeLocator = RegisterContainerLocator<bool>("IsEnableSaveTrafficMode", model => model.Initialize("IsEnableSaveTrafficMode", ref model._IsEnableSaveTrafficMode, ref _IsEnableSaveTrafficModeLocator, _IsEnableSaveTrafficModeDefaultValueFactory));
        static Func<bool> _IsEnableSaveTrafficModeDefaultValueFactory = () => false;

        protected Property<string> _CurrentUserCity = new Property<string> { LocatorFunc = _CurrentUserCityLocator };
        /// <summary>
        /// Sets and gets the CurrentUserCity property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CurrentUserCity
        {
            get { return _CurrentUserCityLocator(this).Value; }
            set { _CurrentUserCityLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<string>> _CurrentUserCityLocator = RegisterContainerLocator<string>("CurrentUserCity", model => model.Initialize("CurrentUserCity", ref model._CurrentUserCity, ref _CurrentUserCityLocator, _CurrentUserCityDefaultValueFactory));
        /// <summary>
        /// Remains null unless LoadCityItemList finds the saved city in the list; the unload
        /// handler depends on that null.
        /// </summary>
        static Func<string> _CurrentUserCityDefaultValueFactory = () => null;

        protected Property<ObservableCollection<string>> _CityItemList = new Property<ObservableCollection<string>> { LocatorFunc = _CityItemListLocator };
        /// <summary>
        /// Sets and gets the CityItemList property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ObservableCollection<string> CityItemList
        {
            get { return _CityItemListLocator(this).Value; }
            set { _CityItemListLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<ObservableCollection<string>>> _CityItemListLocator = RegisterContainerLocator<ObservableCollection<string>>("CityItemList", model => model.Initialize("CityItemList", ref model._CityItemList, ref _CityItemListLocator, _CityItemListDefaultValueFactory));
        /// <summary>
        /// Starts as an empty collection, which LoadCityItemList uses to decide whether a load is
        /// still needed.
        /// </summary>
        static Func<ObservableCollection<string>> _CityItemListDefaultValueFactory = () => new ObservableCollection<string>();

        protected Property<CommandModel<ReactiveCommand, string>> _CommandResetAppId = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandResetAppIdLocator };
        /// <summary>
        /// Sets and gets the CommandResetAppId property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandResetAppId
        {
            get { return _CommandResetAppIdLocator(this).Value; }
            set { _CommandResetAppIdLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandResetAppIdLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandResetAppId", model => model.Initialize("CommandResetAppId", ref model._CommandResetAppId, ref _CommandResetAppIdLocator, _CommandResetAppIdDefaultValueFactory));
        /// <summary>
        /// 重置应用终端ID
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandResetAppIdDefaultValueFactory =
            model =>
            {
                // The resource name is passed to CreateCommandModel, and the command id names the
                // command when it is routed through the default event router.
                var resource = "ResetAppId";
                var commandId = "ResetAppId";
                // Casts the base view model passed to the factory so the task can reach this
                // type's members.
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                cmd.DoExecuteUIBusyTask(
                        vm,
                        async e =>
                        {
                            // Yields first so the command invocation returns before the settings
                            // work starts.
                            await TaskExHelper.Yield();
                            #region 初始化应用Id
                            // All four identifiers are blanked before Init, so Init runs as it
                            // would with no stored identifiers.
                            SingletonProvider<AppSettings>.Instance.DeviceID = string.Empty;
                            SingletonProvider<AppSettings>.Instance.UUID = string.Empty;
                            SingletonProvider<AppSettings>.Instance.OpenUDID = string.Empty;
                            SingletonProvider<AppSettings>.Instance.InstallID = string.Empty;
                            SingletonProvider<AppSettings>.Instance.Init();
                            // The server is asked for a device ID only when Init leaves DeviceID
                            // empty; if AppLogConfig returns null, the identifiers stay as Init
                            // left them.
                            if (string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.DeviceID))
                            {
                                var appConfig = await ServiceLocator.Instance.Resolve<ApiService>().AppLogConfig();
                                if (appConfig != null)
                                {
                                    // DeveiceId is the member name on the config object and is
                                    // used as it stands.
                                    SingletonProvider<AppSettings>.Instance.DeviceID = appConfig.DeveiceId;
                                    SingletonProvider<AppSettings>.Instance.InstallID = appConfig.InstallId;
                                }
                            }
                            // Cookies are set after the identifiers have their final values for
                            // this reset.
                            ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
                            // The toast is shown whether or not the server call returned a config.
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "初始化完成！");
                            #endregion
                        })
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);

                // Wraps the command in a bindable command model under the resource name.
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Links the command model to the view model's UI busy state.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        protected Property<string> _CurrentFileCacheSize = new Property<string> { LocatorFunc = _CurrentFileCacheSizeLocator };
        /// <summary>
        /// Sets and gets the CurrentFileCacheSize property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CurrentFileCacheSize
        {
            get { return _CurrentFileCacheSizeLocator(this).Value; }
            set { _CurrentFileCacheSizeLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<string>> _CurrentFileCacheSizeLocator = RegisterContainerLocator<string>("CurrentFileCacheSize", model => model.Initialize("CurrentFileCacheSize", ref model._CurrentFileCacheSize, ref _CurrentFileCacheSizeLocator, _CurrentFileCacheSizeDefaultValueFactory));
        /// <summary>
        /// Stays null, which binds as empty text, until CommandCalcFileCache has run at least once.
        /// </summary>
        static Func<string> _CurrentFileCacheSizeDefaultValueFactory = () => null;

        protected Property<CommandModel<ReactiveCommand, string>> _CommandCalcFileCache = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandCalcFileCacheLocator };
        /// <summary>
        /// Sets and gets the CommandCalcFileCache property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandCalcFileCache
        {
            get { return _CommandCalcFileCacheLocator(this).Value; }
            set { _CommandCalcFileCacheLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandCalcFileCacheLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandCalcFileCache", model => model.Initialize("CommandCalcFileCache", ref model._CommandCalcFileCache, ref _CommandCalcFileCacheLocator, _CommandCalcFileCacheDefaultValueFactory));
        /// <summary>
        /// 计算缓存文件大小
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandCalcFileCacheDefaultValueFactory =
            model =>
            {
                var resource = "CalcFileCache";
                var commandId = "CalcFileCache";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                cmd.DoExecuteUIBusyTask(
                        vm,
                        async e =>
                        {
                            // Yields so the command returns before the file enumeration begins.
                            await TaskExHelper.Yield();
                            // The cache is the files at the top level of the temporary folder, the
                            // same files that ClearFileCache deletes.
                            ulong size = 0;
                            foreach (var temporaryFile in await ApplicationData.Current.TemporaryFolder.GetFilesAsync())
                            {
                                // Sizes are added in bytes as a ulong; only files directly in the
                                // folder are counted, not files inside subfolders.
                                size += (await temporaryFile.GetBasicPropertiesAsync()).Size;
                            }
                            // The byte total is divided as a double, so it is not truncated; for
                            // example, 3145728 bytes gives 3.0 and shows as "3.00MB", and 1572864
                            // bytes shows as "1.50MB".
                            vm.CurrentFileCacheSize = string.Format("{0:F2}MB", size / 1024.0 / 1024.0);
                        })
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);

                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        protected Property<CommandModel<ReactiveCommand, string>> _CommandClearFileCache = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandClearFileCacheLocator };
        /// <summary>
        /// Sets and gets the CommandClearFileCache property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandClearFileCache
        {
            get { return _CommandClearFileCacheLocator(this).Value; }
            set { _CommandClearFileCacheLocator(this).SetValueAndTryNotify(value); }
        }
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandClearFileCacheLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandClearFileCache", model => model.Initialize("CommandClearFileCache", ref model._CommandClearFileCache, ref _CommandClearFileCacheLocator, _CommandClearFileCacheDefaultValueFactory));
        /// <summary>
        /// 清除缓存文件
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandClearFileCacheDefaultValueFactory =
            model =>
            {
                var resource = "ClearFileCache";
                var commandId = "ClearFileCache";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                cmd.DoExecuteUIBusyTask(
                        vm,
                        async e =>
                        {
                            await TaskExHelper.Yield();
                            // Works on the same top-level file set that CommandCalcFileCache
                            // measures; subfolders and their contents are left in place.
                            var temporaryFolder = ApplicationData.Current.TemporaryFolder;
                            var files = await temporaryFolder.GetFilesAsync();
                            foreach (var temporaryFile in files)
                            {
                                // Files are deleted one at a time; an exception from any deletion
                                // ends the task and leaves the rest of the files in place.
                                // CurrentFileCacheSize is not updated here, so it shows the old
                                // size until the calculate command runs again.
                                await temporaryFile.DeleteAsync();
                            }
                        })
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);

                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        /// <summary>
        /// 初始化城市列表
        /// </summary>
        /// <returns></returns>
        private async Task LoadCityItemList()
        {
            // Returns early if the list already has entries, so loading the view again does not
            // add duplicates or repeat the file and network reads.
            if (CityItemList.Any())
            {
                return;
            }
            // Reads the list cached by an earlier successful API fetch; a null or empty result
            // falls through to the API.
            var configItem = await SingletonProvider<FileHelper>.Instance.Open<List<string>>("CityItemList.dat");
            if (configItem != null && configItem.Any())
            {
                foreach (var cityName in configItem)
                {
                    CityItemList.Add(cityName);
                }
            }
            // The API is called only when the file gave nothing, so a cached file prevents any
            // network request for the list.
            if (CityItemList.Any() == false)
            {
                var response = await ServiceLocator.Instance.Resolve<ApiService>().GetCityList();
                // The response is used only when it reports success and has at least one data
                // group; otherwise the list stays empty and no city is selected.
                if (response.IsSuccess() && response.Data.Any())
                {
                    // Groups are flattened in order; for example, groups holding 3 and 2 cities
                    // give a list of 5 names, the first group's names first.
                    foreach (var cityData in response.Data)
                    {
                        foreach (var cityName in cityData.Cities)
                            CityItemList.Add(cityName);
                    }
                    // The flattened list is saved so later loads take the file path; nothing is
                    // saved when the API call fails.
                    await SingletonProvider<FileHelper>.Instance.Save("CityItemList.dat", CityItemList.ToList());
                }
            }
            // With an empty list there is nothing to match, so CurrentUserCity stays null and the
            // unload handler keeps the stored city.
            if (CityItemList.Any())
            {
                // The match is an exact, case-sensitive string comparison; the stored city is
                // selected only when it appears in the list.
                if (CityItemList.FirstOrDefault(x => x == SingletonProvider<AppSettings>.Instance.UserCity) != null)
                {
                    CurrentUserCity = SingletonProvider<AppSettings>.Instance.UserCity;
                }
            }
        }
    }
}
