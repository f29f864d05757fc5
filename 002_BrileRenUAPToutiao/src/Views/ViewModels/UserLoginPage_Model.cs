/*
 * View model for a login page that keeps bindable state for the page theme, a login button, an
 * embedded login web page, the login address and the chosen login platform. Each property is
 * reached through an MVVMSidekick container locator, which creates its value from a static default
 * factory on first access. The theme setter writes through to the shared CommonAppSettings
 * singleton, and the theme default reads from it, so a new model starts with the last stored
 * theme. The one command swaps the button for the web page and sets the platform and address from
 * the command parameter.
 */
using System;
using Windows.Storage;
using Windows.Storage.Streams;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Utilities;
using MVVMSidekick.Commands;
using MVVMSidekick.Views;
using System.Reactive.Linq;
using Windows.UI.Xaml.Media.Animation;
using System.Reactive;
using Windows.UI.Xaml;
using Windows.UI;
using System.Runtime.Serialization;
using Windows.Foundation;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Common;
namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    [DataContract]
    public class UserLoginPage_Model : ViewModelBase<UserLoginPage_Model>
    {
        public UserLoginPage_Model()
        {
            // Overrides the false default so that a new model shows the login button before any
            // platform is chosen.
            VisibilityLoginButton = true;
        }

        public ElementTheme CurrentTheme
        {
            get { return _CurrentThemeLocator(this).Value; }
            // The container is updated first, which raises the change notification, and then the
            // shared settings are updated. Any model created later reads that stored theme through
            // its default factory.
            set
            {
                _CurrentThemeLocator(this).SetValueAndTryNotify(value);
                SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = value;
            }
        }
        #region CurrentTheme Property ElementTheme 
        protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme> { LocatorFunc = _CurrentThemeLocator };
        /// <summary>
        /// On first access for an instance, the locator runs Initialize, which fills this
        /// instance's container from the default factory. The same pattern backs every property
        /// below.
        /// </summary>
        static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// Runs when the container is first created, not on each read, so a later change to the
        /// settings does not reach a model that already exists unless its setter is used.
        /// </summary>
        static Func<ElementTheme> _CurrentThemeDefaultValueFactory = () => { return SingletonProvider<CommonAppSettings>.Instance.CurrentTheme; };
        #endregion


        #region VisibilityLoginButton Property bool 
        protected Property<bool> _VisibilityLoginButton = new Property<bool> { LocatorFunc = _VisibilityLoginButtonLocator };
        static Func<BindableBase, ValueContainer<bool>> _VisibilityLoginButtonLocator = RegisterContainerLocator<bool>("VisibilityLoginButton", model => model.Initialize("VisibilityLoginButton", ref model._VisibilityLoginButton, ref _VisibilityLoginButtonLocator, _VisibilityLoginButtonDefaultValueFactory));
        /// <summary>
        /// The button starts hidden, but the constructor turns it on.
        /// </summary>
        static Func<bool> _VisibilityLoginButtonDefaultValueFactory = () => { return false; };
        public bool VisibilityLoginButton
        {
            get { return _VisibilityLoginButtonLocator(this).Value; }
            set { _VisibilityLoginButtonLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion

        #region VisibilityLoginWebPage Property bool 
        protected Property<bool> _VisibilityLoginWebPage = new Property<bool> { LocatorFunc = _VisibilityLoginWebPageLocator };
        static Func<BindableBase, ValueContainer<bool>> _VisibilityLoginWebPageLocator = RegisterContainerLocator<bool>("VisibilityLoginWebPage", model => model.Initialize("VisibilityLoginWebPage", ref model._VisibilityLoginWebPage, ref _VisibilityLoginWebPageLocator, _VisibilityLoginWebPageDefaultValueFactory));
        /// <summary>
        /// The web page stays hidden until the command runs.
        /// </summary>
        static Func<bool> _VisibilityLoginWebPageDefaultValueFactory = () => { return false; };
        public bool VisibilityLoginWebPage
        {
            get { return _VisibilityLoginWebPageLocator(this).Value; }
            set { _VisibilityLoginWebPageLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion

        #region LoginWebUrl Property string 
        protected Property<string> _LoginWebUrl = new Property<string> { LocatorFunc = _LoginWebUrlLocator };
        static Func<BindableBase, ValueContainer<string>> _LoginWebUrlLocator = RegisterContainerLocator<string>("LoginWebUrl", model => model.Initialize("LoginWebUrl", ref model._LoginWebUrl, ref _LoginWebUrlLocator, _LoginWebUrlDefaultValueFactory));
        /// <summary>
        /// Stays null until the command gets a recognised platform parameter.
        /// </summary>
        static Func<string> _LoginWebUrlDefaultValueFactory = () => { return null; };
        public string LoginWebUrl
        {
            get { return _LoginWebUrlLocator(this).Value; }
            set { _LoginWebUrlLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion

        #region CurrentLoginType Property LoginType 
        protected Property<LoginType> _CurrentLoginType = new Property<LoginType> { LocatorFunc = _CurrentLoginTypeLocator };
        static Func<BindableBase, ValueContainer<LoginType>> _CurrentLoginTypeLocator = RegisterContainerLocator<LoginType>("CurrentLoginType", model => model.Initialize("CurrentLoginType", ref model._CurrentLoginType, ref _CurrentLoginTypeLocator, _CurrentLoginTypeDefaultValueFactory));
        /// <summary>
        /// The type is SinaWeibo even before the user chooses anything.
        /// </summary>
        static Func<LoginType> _CurrentLoginTypeDefaultValueFactory = () => { return LoginType.SinaWeibo; };
        public LoginType CurrentLoginType
        {
            get { return _CurrentLoginTypeLocator(this).Value; }
            set { _CurrentLoginTypeLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion

        #region CommandShowLoginWebPage Property CommandModel<ReactiveCommand,string> 
        protected Property<CommandModel<ReactiveCommand, string>> _CommandShowLoginWebPage = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandShowLoginWebPageLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShowLoginWebPageLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShowLoginWebPage", model => model.Initialize("CommandShowLoginWebPage", ref model._CommandShowLoginWebPage, ref _CommandShowLoginWebPageLocator, _CommandShowLoginWebPageDefaultValueFactory));
        /// <summary>
        /// Builds one command per view model instance, because the handler captures that instance.
        /// </summary>
        static Func<BindableBase, CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShowLoginWebPageDefaultValueFactory = model =>
        {
            var vm = CastToCurrentType(model);
            const string parameterstring = "ShowLoginWebPage";
            const string propertyName = "ShowLoginWebPage";
            var cmd = new MVVMSidekick.Reactive.ReactiveCommand(true) { ViewModel = model };
            // The async handler runs as a UI-busy task on the view model.
            cmd.DoExecuteUIBusyTask(vm, async (e) =>
            {
                await TaskExHelper.Yield();
                // The button and web page swap for any parameter, including unrecognised ones.
                vm.VisibilityLoginButton = false;
                vm.VisibilityLoginWebPage = true;
                // "SinaWeibo" sets the type to SinaWeibo and the Weibo sign-in address, and "QQ"
                // sets the type to QQ and the QZone address. Any other value leaves the type and
                // address as they were, which on first use means type SinaWeibo and a null
                // address.
                switch (e.EventArgs.Parameter.ToString())
                {
                    case "SinaWeibo":
                        vm.CurrentLoginType = LoginType.SinaWeibo;
                        vm.LoginWebUrl = "https://isub.snssdk.com/2/auth/login/v2/?platform=sina_weibo";
                        break;
                    case "QQ":
                        vm.CurrentLoginType = LoginType.QQ;
                        vm.LoginWebUrl = "https://isub.snssdk.com/2/auth/login/v2/?platform=qzone_sns";
                        break;
                    default:
                        break;
                }
            }).DoNotifyDefaultEventRouter(vm, propertyName).Subscribe().DisposeWith(vm);
            var result = cmd.CreateCommandModel(parameterstring);
            // Links the command model to the view model's UI-busy state, using the false argument
            // as given.
            result.ListenToIsUIBusy(vm, false);
            return result;
        };
        public CommandModel<ReactiveCommand, string> CommandShowLoginWebPage
        {
            get { return _CommandShowLoginWebPageLocator(this).Value; }
            set { _CommandShowLoginWebPageLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
    }
}
