using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BrileRen.UAP.Toutiao;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.ViewModels;
using MVVMSidekick.Views;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.Tests
{
    /// <summary>
    /// The app, launched once through Application.Start as the phone does, on a fresh app-data
    /// folder whose user lives in 上海, against the test server. Tests drive it one at a time.
    /// </summary>
    public static class AppSession
    {
        public const string UserCity = "上海";

        private static Thread thread;

        public static Frame Frame => (Frame)Window.Current.Content;


        /// <summary>Launches the app if it is not running and waits for MainPage's channels.</summary>
        public static MainPage_Model Launch()
        {
            TestServer.Use();
            if (thread == null || !thread.IsAlive)
            {
                Environment.SetEnvironmentVariable("WINRT_APPDATA", Path.Combine(Path.GetTempPath(), "brileren-app-" + Guid.NewGuid().ToString("N")));
                AppSettings.Instance.UserCity = UserCity;
                thread = new Thread(() => Application.Start(p => new App())) { IsBackground = true };
                thread.Start();
                Until(() => Window.Current?.Content is Frame && Frame.Content is MainPage && MainModel()?.AllCategoryItemList.Count > 0);
            }
            return MainModel();
        }

        /// <summary>The app on MainPage, with the channel panel closed.</summary>
        public static MainPage_Model Home()
        {
            var main = Launch();
            while (Frame.CanGoBack)
            {
                Frame.GoBack();
            }
            main = MainModel();
            main.SetEditCategoryStatus(false);
            main.SetReorderCategoryStatus(false);
            main.IsShowSelectCategory = false;
            return main;
        }

        /// <summary>The view model of the page the frame shows.</summary>
        public static T Model<T>() where T : class
        {
            return ((Frame.Content as Page)?.Content as FrameworkElement)?.DataContext as T;
        }

        public static MainPage_Model MainModel()
        {
            return Model<MainPage_Model>();
        }

        public static bool IsRunning => thread != null && thread.IsAlive;

        /// <summary>Waits until the condition holds (the app works on other threads).</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 15000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                }
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException("The app did not reach the expected state.");
                }
                Thread.Sleep(20);
            }
        }
    }
}
