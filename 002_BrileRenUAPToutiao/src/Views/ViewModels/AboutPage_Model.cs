/*
 * Backs the about page: it exposes bindable app info, four item lists and three commands, and
 * fills the lists once the bound view loads. Every property follows one MVVMSidekick pattern. A
 * static locator registered under the property name hands Initialize the instance field and a
 * default factory, and getters and setters go through that locator's value container so changes
 * raise notifications. The constructor sets name, version and date, and OnBindedViewLoad then runs
 * InitData, which builds three fixed lists and awaits the app list from a service. Each list
 * builder first checks that its collection is empty, so a later load of the same view model adds
 * nothing.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Service;
using BrileRen.UAP.Common.Models.Dto;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using MVVMSidekick.Views;
using MVVMSidekick.Utilities;
using MVVMSidekick.ViewModels;
using Windows.UI.Xaml;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel.Email;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    /// <summary>
    /// Model类 AboutPage 的ViewModel类
    /// </summary>
    [DataContract]
    public class AboutPage_Model : MVVMSidekick.ViewModels.ViewModelBase<AboutPage_Model>
    {


        ///<summary>        
        ///CurrentTheme        
        ///</summary>
        public Windows.UI.Xaml.ElementTheme CurrentTheme
        {
            // Reads through the locator, so the first access takes its value from the stored app
            // setting rather than a fixed default.
            get { return _CurrentThemeLocator(this).Value; }
            set
            {
                // Notifies bound views first, then writes the choice to the shared
                // CommonAppSettings singleton, so a view model created later starts from this
                // theme through the default factory.
                _CurrentThemeLocator(this).SetValueAndTryNotify(value);
                SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = value;
            }
        }
        protected Property<Windows.UI.Xaml.ElementTheme> _CurrentTheme = new Property<Windows.UI.Xaml.ElementTheme> { LocatorFunc = _CurrentThemeLocator };
        /// <summary>
        /// Registers the name CurrentTheme; Initialize receives the field and this locator by ref
        /// together with the default factory, and uses them to set up the value container when it
        /// is first resolved.
        /// </summary>
        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<Windows.UI.Xaml.ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<Windows.UI.Xaml.ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// The default is read from the settings singleton, which keeps the page in step with
        /// whatever the setter last saved.
        /// </summary>
        static Func<Windows.UI.Xaml.ElementTheme> _CurrentThemeDefaultValueFactory = () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;
        ///<summary>        
        ///应用名
        ///</summary>
        public string AppName
        {
            // Set in the constructor; the feedback command also reads it to build the email
            // subject.
            get { return _AppNameLocator(this).Value; }
            set {   _AppNameLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<string> _AppName = new Property<string> { LocatorFunc = _AppNameLocator };
        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<string>> _AppNameLocator = RegisterContainerLocator<string>("AppName", model => model.Initialize("AppName", ref model._AppName, ref _AppNameLocator, _AppNameDefaultValueFactory));
        /// <summary>
        /// This null default is replaced in the constructor before any view can bind.
        /// </summary>
        static Func<string> _AppNameDefaultValueFactory = () => null;
        
        
        
        ///<summary>        
        ///应用版本号
        ///</summary>
        public string AppVersion
        {
            // Holds the four-part package version formatted in the constructor; the feedback
            // command writes it into the email body.
            get { return _AppVersionLocator(this).Value; }
            set {  _AppVersionLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<string> _AppVersion = new Property<string> { LocatorFunc = _AppVersionLocator };
        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<string>> _AppVersionLocator = RegisterContainerLocator<string>("AppVersion", model => model.Initialize("AppVersion", ref model._AppVersion, ref _AppVersionLocator, _AppVersionDefaultValueFactory));
        /// <summary>
        /// Null until the constructor assigns the formatted package version.
        /// </summary>
        static Func<string> _AppVersionDefaultValueFactory = () => null;
        
        ///<summary>        
        ///上次更新日期
        ///</summary>
        public string AppPubDate
        {
            // A display string set only in the constructor; nothing else in this class reads it.
            get { return _AppPubDateLocator(this).Value; }
            set { _AppPubDateLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<string> _AppPubDate = new Property<string> { LocatorFunc = _AppPubDateLocator };
        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<string>> _AppPubDateLocator = RegisterContainerLocator<string>("AppPubDate", model => model.Initialize("AppPubDate", ref model._AppPubDate, ref _AppPubDateLocator, _AppPubDateDefaultValueFactory));
        static Func<string> _AppPubDateDefaultValueFactory = () => null;

        ///<summary>        
        ///Title
        ///</summary>
        public string Title { get { return _TitleLocator(this).Value; } set { _TitleLocator(this).SetValueAndTryNotify(value); } }
        /// <summary>
        /// Title is never assigned in this class, so it keeps the value produced by the default
        /// factory below.
        /// </summary>
        protected Property<string> _Title = new Property<string> { LocatorFunc = _TitleLocator };
        static Func<BindableBase, ValueContainer<string>> _TitleLocator = RegisterContainerLocator<string>("Title", model => model.Initialize("Title", ref model._Title, ref _TitleLocator, _TitleDefaultValueFactory));
        /// <summary>
        /// Unlike the string factories above, this one takes the model; for this class it yields
        /// the runtime type name "AboutPage_Model" until something assigns Title.
        /// </summary>
        static Func<BindableBase, string> _TitleDefaultValueFactory = m => m.GetType().Name;

        ///<summary>
        ///客户端更新历史Items
        ///</summary>
        public ObservableCollection<CommonListItem> UpdateHistoryItemList
        {
            // Filled once by InitUpdateHistoryList; the view binds to this collection instance, so
            // later additions appear without replacing the property.
            get { return _UpdateHistoryItemListLocator(this).Value; }
            set { _UpdateHistoryItemListLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<ObservableCollection<CommonListItem>> _UpdateHistoryItemList = new Property<ObservableCollection<CommonListItem>> { LocatorFunc = _UpdateHistoryItemListLocator };
        static Func<BindableBase, ValueContainer<ObservableCollection<CommonListItem>>> _UpdateHistoryItemListLocator = RegisterContainerLocator<ObservableCollection<CommonListItem>>("UpdateHistoryItemList", model => model.Initialize("UpdateHistoryItemList", ref model._UpdateHistoryItemList, ref _UpdateHistoryItemListLocator, _UpdateHistoryItemListDefaultValueFactory));
        /// <summary>
        /// Each container gets a fresh empty collection, so the emptiness guard in
        /// InitUpdateHistoryList sees zero items on first load.
        /// </summary>
        static Func<ObservableCollection<CommonListItem>> _UpdateHistoryItemListDefaultValueFactory = () => new ObservableCollection<CommonListItem>();

        ///<summary>
        ///致谢Items
        ///</summary>
        public ObservableCollection<CommonListItem> ThanksItemList
        {
            // Filled once by InitThanksItemList with clickable entries.
            get { return _ThanksItemListLocator(this).Value; }
            set { _ThanksItemListLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<ObservableCollection<CommonListItem>> _ThanksItemList = new Property<ObservableCollection<CommonListItem>> { LocatorFunc = _ThanksItemListLocator };
        static Func<BindableBase, ValueContainer<ObservableCollection<CommonListItem>>> _ThanksItemListLocator = RegisterContainerLocator<ObservableCollection<CommonListItem>>("ThanksItemList", model => model.Initialize("ThanksItemList", ref model._ThanksItemList, ref _ThanksItemListLocator, _ThanksItemListDefaultValueFactory));
        /// <summary>
        /// A new empty collection per view model, which InitThanksItemList relies on to detect the
        /// first load.
        /// </summary>
        static Func<ObservableCollection<CommonListItem>> _ThanksItemListDefaultValueFactory = () => new ObservableCollection<CommonListItem>();

        ///<summary>
        ///开源项目Items
        ///</summary>
        public ObservableCollection<CommonListItem> OpenSourceProjectItemList
        {
            // Filled once by InitOpenSourceProjectItemList with clickable entries.
            get { return _OpenSourceProjectItemListLocator(this).Value; }
            set { _OpenSourceProjectItemListLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<ObservableCollection<CommonListItem>> _OpenSourceProjectItemList = new Property<ObservableCollection<CommonListItem>> { LocatorFunc = _OpenSourceProjectItemListLocator };
        static Func<BindableBase, ValueContainer<ObservableCollection<CommonListItem>>> _OpenSourceProjectItemListLocator = RegisterContainerLocator<ObservableCollection<CommonListItem>>("OpenSourceProjectItemList", model => model.Initialize("OpenSourceProjectItemList", ref model._OpenSourceProjectItemList, ref _OpenSourceProjectItemListLocator, _OpenSourceProjectItemListDefaultValueFactory));
        /// <summary>
        /// A new empty collection per view model, checked for emptiness before filling.
        /// </summary>
        static Func<ObservableCollection<CommonListItem>> _OpenSourceProjectItemListDefaultValueFactory = () => new ObservableCollection<CommonListItem>();

        ///<summary>
        ///应用列表Items
        ///</summary>
        public ObservableCollection<DtoAppItem> AppItemList
        {
            // Filled asynchronously from AppConfigService; the DtoAppItem objects are added as the
            // service returns them, without mapping.
            get { return _AppItemListLocator(this).Value; }
            set { _AppItemListLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<ObservableCollection<DtoAppItem>> _AppItemList = new Property<ObservableCollection<DtoAppItem>> { LocatorFunc = _AppItemListLocator };
        static Func<BindableBase, ValueContainer<ObservableCollection<DtoAppItem>>> _AppItemListLocator = RegisterContainerLocator<ObservableCollection<DtoAppItem>>("AppItemList", model => model.Initialize("AppItemList", ref model._AppItemList, ref _AppItemListLocator, _AppItemListDefaultValueFactory));
        /// <summary>
        /// Starts empty, so InitAppItemList fetches from the service on the first load.
        /// </summary>
        static Func<ObservableCollection<DtoAppItem>> _AppItemListDefaultValueFactory = () => new ObservableCollection<DtoAppItem>();

        ///<summary> 
        ///评价应用命令 
        ///</summary>
        public CommandModel<ReactiveCommand,string> CommandReview
        {
            // Bound by the view; the value is produced by the factory below on first resolution.
            get { return _CommandReviewLocator(this).Value; }
            set {   _CommandReviewLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<CommandModel<ReactiveCommand, string>> _CommandReview = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandReviewLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandReviewLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandReview", model => model.Initialize("CommandReview", ref model._CommandReview, ref _CommandReviewLocator, _CommandReviewDefaultValueFactory));
        /// <summary>
        /// Builds the review command when the property is first resolved: the ReactiveCommand is
        /// bound to the view model, its execution pipeline is wired and subscribed, and the
        /// subscription is disposed along with the view model.
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandReviewDefaultValueFactory = model =>
            {
              var vmdelegateCommand = new ReactiveCommand(){ViewModel = model}; //不建议直接实例化，除非你非常清楚自己在干什么。请考虑CommandName或者具名函数
              // CastToCurrentType gives the typed AboutPage_Model, which is passed as the busy and
              // event-routing target for the pipeline below.
              var vm = CastToCurrentType(model);
              vmdelegateCommand
              .DoExecuteUIBusyTask(vm, async e =>
              {
                  // Yields once before launching, so the remaining work runs as a continuation
                  // rather than inline with the command invocation.
                  await MVVMSidekick.Utilities.TaskExHelper.Yield();

                  // Hands a fixed URI to the system launcher; the returned success flag is not
                  // checked.
                  await Windows.System.Launcher.LaunchUriAsync(new Uri("zune:reviewapp?appid=YOUR_STORE_APP_ID"));
              })
              .DoNotifyDefaultEventRouter(vm, "Review")
              .Subscribe()
              .DisposeWith(vm);

              // Wraps the command with the resource name "Review", the same name given to the
              // event router above.
              var ret = vmdelegateCommand.CreateCommandModel("Review"); 
              // Links the command model to the view model's UI-busy state, which
              // DoExecuteUIBusyTask sets while the launch is awaited.
              ret.ListenToIsUIBusy(vm);
              return ret;
            };

        ///<summary> 
        ///意见反馈命令 
        ///</summary>
        public CommandModel<ReactiveCommand, string> CommandFeedback
        {
            get { return _CommandFeedbackLocator(this).Value; }
            set {   _CommandFeedbackLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<CommandModel<ReactiveCommand, string>> _CommandFeedback = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandFeedbackLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandFeedbackLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandFeedback", model => model.Initialize("CommandFeedback", ref model._CommandFeedback, ref _CommandFeedbackLocator, _CommandFeedbackDefaultValueFactory));
        /// <summary>
        /// Builds the feedback command on first resolution, with the same wiring as the review
        /// command: busy-state execution, event routing under "Feedback", and a subscription
        /// disposed with the view model.
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandFeedbackDefaultValueFactory = model =>
            {
              var vmdelegateCommand = new ReactiveCommand(){ViewModel = model}; //不建议直接实例化，除非你非常清楚自己在干什么。请考虑CommandName或者具名函数 
              var vm = CastToCurrentType(model);
              vmdelegateCommand
              .DoExecuteUIBusyTask(vm, async e =>
              {
                  // Yields before building the message, so the work runs as a continuation after
                  // the command invocation returns.
                  await MVVMSidekick.Utilities.TaskExHelper.Yield();
               
                  // Only composes a message; nothing is sent here, and the user gets the platform
                  // compose screen already filled in.
                  var elIn = new EmailMessage();
                  // The subject is the app name set in the constructor followed by a fixed suffix;
                  // if AppName were null, the format would leave just the suffix.
                  elIn.Subject = string.Format("{0}反馈", vm.AppName);
                  var sb = new StringBuilder();
                  // The prompt line opens the body, so the user types below it and above the
                  // diagnostics.
                  sb.Append(@"我要反馈的意见如下：");
                  // Device details are read from EasClientDeviceInformation each time the command
                  // runs.
                  EasClientDeviceInformation info = new EasClientDeviceInformation();
                  //反馈信息模板
                  sb.AppendLine().AppendLine().AppendLine().AppendLine().AppendLine().AppendLine();
                  sb.Append("AppInfo:"); sb.AppendLine();
                  // The version line ends with one AppendLine, and two more leave two blank lines
                  // between the app section and the device section.
                  sb.AppendFormat("AppVersion:{0}", vm.AppVersion); sb.AppendLine().AppendLine().AppendLine();
                  sb.Append("DeviceInfo:"); sb.AppendLine();
                  // Each device field goes on its own line as Name:value; string formatting turns
                  // a null field into an empty value rather than failing.
                  sb.AppendFormat("OperatingSystem:{0}", info.OperatingSystem); sb.AppendLine();
                  sb.AppendFormat("SystemFirmwareVersion:{0}", info.SystemFirmwareVersion); sb.AppendLine();
                  sb.AppendFormat("SystemHardwareVersion:{0}", info.SystemHardwareVersion); sb.AppendLine();
                  sb.AppendFormat("SystemManufacturer:{0}", info.SystemManufacturer); sb.AppendLine();
                  sb.AppendFormat("SystemProductName:{0}", info.SystemProductName); sb.AppendLine();
                  sb.AppendFormat("SystemSku:{0}", info.SystemSku); sb.AppendLine();
                 
                  // The body is captured once, after every section has been appended.
                  elIn.Body = sb.ToString();
                  // Adds one fixed recipient with a display name; the user can still edit
                  // recipients in the compose screen.
                  elIn.To.Add(new EmailRecipient("feedback@mail.example", "开发者"));
                  // Awaiting keeps the command in its UI-busy state until the platform call
                  // returns.
                  await EmailManager.ShowComposeNewEmailAsync(elIn);
              })
              .DoNotifyDefaultEventRouter(vm, "Feedback")
              .Subscribe()
              .DisposeWith(vm);
                        
              // The resource name "Feedback" matches the name used for the event router.
              var ret = vmdelegateCommand.CreateCommandModel("Feedback"); 
              ret.ListenToIsUIBusy(vm);
              return ret;
            };

        ///<summary> 
        ///广而告之命令 
        ///</summary>
        public CommandModel<ReactiveCommand, string> CommandNavToAd
        {
            get { return _CommandNavToAdLocator(this).Value; }
            set { _CommandNavToAdLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<CommandModel<ReactiveCommand, string>> _CommandNavToAd = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandNavToAdLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToAdLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToAd", model => model.Initialize("CommandNavToAd", ref model._CommandNavToAd, ref _CommandNavToAdLocator, _CommandNavToAdDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToAdDefaultValueFactory = model =>
        {
            // Same construction as the other two commands: the command is bound to the view model
            // before its pipeline is wired.
            var vmdelegateCommand = new ReactiveCommand() { ViewModel = model }; //不建议直接实例化，除非你非常清楚自己在干什么。请考虑CommandName或者具名函数
            var vm = CastToCurrentType(model);
            vmdelegateCommand
            .DoExecuteUIBusyTask(vm, async e =>
            {
                // Yields before the launch, as the other commands do.
                await MVVMSidekick.Utilities.TaskExHelper.Yield();
                // Passes a fixed http URI to the system launcher, which opens it in the app
                // registered for web links; the result flag is ignored.
                await Launcher.LaunchUriAsync(new Uri("http://union.9uads.com/api/web/Jump.aspx?key=YOUR_AD_KEY"));
            })
            .DoNotifyDefaultEventRouter(vm, "CommandNavToAd")
            .Subscribe()
            .DisposeWith(vm);

            // Here the resource name repeats the property name "CommandNavToAd", the same string
            // given to the event router above.
            var ret = vmdelegateCommand.CreateCommandModel("CommandNavToAd");
            // Ties the command model to the UI-busy state set while the launch is awaited.
            ret.ListenToIsUIBusy(vm);
            return ret;
        };



        /// <summary>
        /// 页面导航之后。
        /// 主要在这里加载数据
        /// </summary>
        protected override async Task OnBindedViewLoad(IView view)
        {
            // Base handling completes before the data is loaded.
            await base.OnBindedViewLoad(view);
            // ExecuteTask runs InitData as a view model task; because it is awaited, this handler
            // finishes only after the app list has been fetched.
            await this.ExecuteTask(InitData);
        }

        #region 应用信息

        /// <summary>
        /// Sets the static app details once per instance, before any view binds and before the
        /// lists are loaded.
        /// </summary>
        public AboutPage_Model()
        {
            this.AppName = "今日头条WP";
            // Reads the running package's identity version.
            Windows.ApplicationModel.PackageVersion version = Windows.ApplicationModel.Package.Current.Id.Version;
            string appVersion = string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            this.AppVersion = appVersion;
            // A fixed display string, not derived from the package.
            this.AppPubDate = "2015.10.10";
        }
        #endregion 应用信息

        /// <summary>
        /// The three fixed lists are built synchronously before the only awaited call, so they are
        /// already filled even if the service call is slow or throws.
        /// </summary>
        private async Task InitData()
        {
            InitUpdateHistoryList();
            InitThanksItemList();
            InitOpenSourceProjectItemList();
            await InitAppItemList();
        }

        #region InitAppItemList
        private async Task InitAppItemList()
        {
            // Skips the service call when items are already present, e.g. on a second view load,
            // so the list isn't duplicated.
            if (!AppItemList.Any())
            {
                // Resolves AppConfigService from the global ServiceLocator on each call; the
                // returned sequence keeps its own order.
                var appList = await ServiceLocator.Instance.Resolve<AppConfigService>().GetAppList();

                // An empty result leaves AppItemList empty, so the next view load queries the
                // service again.
                if (appList.Any())
                {
                    foreach (var item in appList)
                    {
                        // Items are added one at a time to the bound collection, so the view
                        // receives a change notification for each one.
                        AppItemList.Add(item);
                    }
                }
            }
        }
        #endregion InitAppItemList

        #region InitThanksItemList
        /// <summary>
        /// Builds the acknowledgement list shown on the page: seven entries, each with a tag colour
        /// and a click action.
        /// </summary>
        private void InitThanksItemList()
        {
            // Adds entries only when the list is empty, so a repeated view load keeps the existing
            // seven items.
            if (!ThanksItemList.Any())
            {
                // Each entry gets a random brush from the ThemeHelper singleton, so tag colours
                // can differ between loads; ClickAction ignores its argument and launches the
                // entry's URI.
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者A",
                    Description = "MVVM-Sidekick框架作者",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-a"));
                    }
                });

                // Entries are added in the order they appear on the page.
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者B",
                    Description = "一个低调的人",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-b"));
                    }
                });
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者C",
                    Description = "掌上12306、糗事百科作者",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-c"));
                    }
                });
                // The remaining entries follow the same shape: title, description, random brush
                // and one launcher URI.
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者D",
                    Description = "礼物说WP版作者",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-d"));
                    }
                });
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者E",
                    Description = "某不知名WP开发者",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-e"));
                    }
                });
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者F",
                    Description = "帮助设计UI和图标",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-f"));
                    }
                });
                ThanksItemList.Add(new CommonListItem
                {
                    Title = "贡献者G",
                    Description = "帮助制作推荐视频",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://weibo.example/contributor-g"));
                    }
                });
            }
        }
        #endregion InitThanksItemList

        #region InitUpdateHistoryList
        /// <summary>
        /// Builds the release notes list with six entries in newest-first order; they carry no
        /// TagColor or ClickAction, so they are display-only.
        /// </summary>
        private void InitUpdateHistoryList()
        {
            // Guarded like the other lists, so entries are added only on the first load of this
            // view model.
            if (!UpdateHistoryItemList.Any())
            {
                // Descriptions use \n to put each change on its own line.
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.2.0",
                    Description = "*更新频道接口，与官方版本保持一致，增加视频栏目，需要重新选择固定在首页枢轴的频道\n*提升底层网络接口稳定性"
                });
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.1.2",
                    Description = "*增大新闻列表字体和评论列表字体\n*修复几处bug"
                });
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.1.1",
                    Description = "*因最近头条的登录接口无法自动跳转导致微博登陆异常，目前已修复，请登录后在弹出框选择“否”或“No”\n*修复某些分享的时候缩略图显示不完整的bug\n*修复上次更新后无法保存自定义频道的bug"
                });
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.1.0",
                    Description = "*修复本地新闻无法获取的bug，因头条api升级频繁，如果有获取数据不正常的问题请及时反馈给我，谢谢！\n*修复带视频的页面退出后仍有声音在播放的问题\n*改善节省流量模式效果，新闻详情页也可根据设置启用延迟加载图片，如果为节省流量模式，则图片需要点击后再加载。同时页面内图片幻灯浏览改为双击开启\n*改善新闻详情页广告展示效果，每天点击一次广告当天即可消失，希望大家多多支持！感谢！"
                });
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.0.1",
                    Description = "*修复Win10预览版无法使用的问题，但pivot控件样式仍然不正常，等Win10正式版发布后再进行调整\n*改进低分辨率机型三图列表项展示效果"
                });
                // The oldest entry comes last.
                UpdateHistoryItemList.Add(new CommonListItem
                {
                    Title = "V2.0",
                    Description = "*V2.0升级为WP8.1 Runtime架构，运行更流畅\n*支持赞、踩、收藏、评论等互动，支持订阅、分享到微博、微信、朋友圈等功能"
                });
            }
        }
        #endregion InitUpdateHistoryList

        /// <summary>
        /// Builds the list of libraries with seven entries, each with a random tag colour and a
        /// ClickAction that opens the project's web page.
        /// </summary>
        private void InitOpenSourceProjectItemList()
        {
            // Emptiness guard as in the other builders; a second view load adds nothing.
            if (!OpenSourceProjectItemList.Any())
            {
                // The click action ignores its argument and awaits only the launch, so a failed
                // launch is not reported to the user.
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "友盟统计",
                    Description = "统计分析组件",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://www.umeng.com/"));
                    }
                });
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "HtmlAgilityPack",
                    Description = "HTML解析库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://htmlagilitypack.codeplex.com/"));
                    }
                });
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "WinRT XAML Toolkit",
                    Description = "XAML扩展控件库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("http://winrtxamltoolkit.codeplex.com/"));
                    }
                });
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "Animation Manager for Xaml",
                    Description = "很酷的动画库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("https://github.com/brainoffline/AnimationManager"));
                    }
                });
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "Newtonsoft.Json",
                    Description = "Json解析库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("https://github.com/JamesNK/Newtonsoft.Json"));
                    }
                });
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "AutoMapper",
                    Description = "一个方便模型映射的库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("https://github.com/AutoMapper/AutoMapper"));
                    }
                });
                // The last entry; to add another library, append it inside this guard so it still
                // appears only once.
                OpenSourceProjectItemList.Add(new CommonListItem
                {
                    Title = "Coding4FunToolkit",
                    Description = "WP控件库",
                    TagColor = SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(),
                    ClickAction = async sm =>
                    {
                        await Launcher.LaunchUriAsync(new Uri("https://github.com/Coding4FunProjects/Coding4FunToolkit"));
                    }
                });
            }
        }
    }
}
