/*
 * Starts the app: the constructor loads the App.xaml resources and initialises the theme helper,
 * and OnLaunched creates the root Frame, opens MainPage and activates the window.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Startups;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao
{
    /// <summary>
    /// 应用程序：由手机启动，显示MainPage
    /// </summary>
    public sealed partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
            SingletonProvider<ThemeHelper>.Instance.Init();
        }

        /// <summary>
        /// 应用启动时：注册服务与页面（一次），创建根Frame并导航到MainPage
        /// </summary>
        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            Frame rootFrame = Window.Current.Content as Frame;

            // No Frame yet means a first launch, so the MVVMSidekick configuration runs only once
            // here.
            if (rootFrame == null)
            {
                StartupFunctions.RunAllConfig();
                rootFrame = new Frame();
                Window.Current.Content = rootFrame;
            }

            // Only an empty frame is navigated; a frame already showing a page keeps it.
            if (rootFrame.Content == null)
            {
                rootFrame.Navigate(typeof(MainPage), e.Arguments);
            }

            Window.Current.Activate();
        }
    }
}
