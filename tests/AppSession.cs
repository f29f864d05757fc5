using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrileRen.UAP.Toutiao;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.ViewModels;
using MVVMSidekick.Views;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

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
        private static MainPage_Model lastMain;

        public static Frame Frame => (Frame)Window.Current.Content;


        /// <summary>Launches the app if it is not running and waits for MainPage's channels.</summary>
        public static MainPage_Model Launch()
        {
            TestServer.Use();
            if (thread == null || !thread.IsAlive)
            {
                // A left app is gone with its process on the phone: its view model stops listening.
                lastMain?.Dispose();
                Environment.SetEnvironmentVariable("WINRT_APPDATA", Path.Combine(Path.GetTempPath(), "brileren-app-" + Guid.NewGuid().ToString("N")));
                AppSettings.Instance.UserCity = UserCity;
                var left = Window.Current;
                thread = new Thread(() => Application.Start(p => new App())) { IsBackground = true };
                thread.Start();
                Until(() => Window.Current != left && Window.Current?.Content is Frame && Frame.Content is MainPage && MainModel()?.AllCategoryItemList.Count > 0);
                lastMain = MainModel();
            }
            return MainModel();
        }

        /// <summary>The app on MainPage, with the channel panel closed.</summary>
        public static MainPage_Model Home()
        {
            Launch();
            // One page at a time, at a user's pace, so that each page's loaded work has run before it is left.
            var back = false;
            Ui(() => back = Frame.CanGoBack);
            while (back)
            {
                Thread.Sleep(100);
                Ui(() => { Frame.GoBack(); back = Frame.CanGoBack; });
            }
            MainPage_Model main = null;
            Ui(() =>
            {
                main = MainModel();
                main.SetEditCategoryStatus(false);
                main.SetReorderCategoryStatus(false);
                main.IsShowSelectCategory = false;
            });
            Channel(0);
            return main;
        }

        /// <summary>A user swipes to the channel, and looks at it a moment (its rows' banners settle in).</summary>
        public static void Channel(int index)
        {
            Ui(() => MainModel().PivotSelectedIndex = index);
            Thread.Sleep(100);
        }

        /// <summary>Does what a user does (a tap, typing) on the app's UI thread, and waits for that step.</summary>
        public static void Ui(Action action)
        {
            UiAsync(() => { action(); return Task.CompletedTask; }).Wait();
        }

        /// <summary>Runs the work on the app's UI thread and tells when it has ended.</summary>
        public static Task UiAsync(Func<Task> work)
        {
            var done = new TaskCompletionSource<object>();
            Window.Current.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                try
                {
                    await work();
                    done.SetResult(null);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }

        /// <summary>The first element shown on the screen (the page and what is visible below it) that matches.</summary>
        public static FrameworkElement OnScreen(Func<FrameworkElement, bool> match, DependencyObject from = null)
        {
            from = from ?? Frame.Content as DependencyObject;
            if ((from as UIElement)?.Visibility == Visibility.Collapsed)
            {
                return null;
            }
            if (from is FrameworkElement element && match(element))
            {
                return element;
            }
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(from); i++)
            {
                var found = OnScreen(match, VisualTreeHelper.GetChild(from, i));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>A user taps what matches once it shows on the screen or the page's app bar, after a look at the screen (so the page's loaded work has run).</summary>
        public static void Tap(Func<FrameworkElement, bool> match)
        {
            FrameworkElement found = null;
            Until(() => (found = OnScreen(match) ?? ((Frame.Content as Page)?.BottomAppBar as CommandBar)?.PrimaryCommands.OfType<FrameworkElement>().FirstOrDefault(match)) != null);
            Thread.Sleep(100);
            found.Tap();
        }

        /// <summary>A user taps the row or tile that shows the item.</summary>
        public static void TapRow(object item)
        {
            Tap(IsRowOf(item));
        }

        /// <summary>The row or tile on the screen that shows the item.</summary>
        public static FrameworkElement Row(object item)
        {
            return OnScreen(IsRowOf(item));
        }

        private static Func<FrameworkElement, bool> IsRowOf(object item)
        {
            return e => e.ReadLocalValue(FrameworkElement.DataContextProperty) == item;
        }

        /// <summary>A user taps the button with this text, or the app bar button with this label.</summary>
        public static void TapButton(string text)
        {
            Tap(e => e is Windows.UI.Xaml.Controls.Primitives.ButtonBase
                && ((e as AppBarButton)?.Label ?? (e as AppBarToggleButton)?.Label ?? (e as ContentControl).Content as string) == text);
        }

        /// <summary>A user picks a command of the message dialog that shows.</summary>
        public static void Answer(string label)
        {
            Windows.UI.Popups.MessageDialog dialog = null;
            Until(() => (dialog = Windows.UI.Popups.MessageDialog.Showing) != null);
            dialog.Choose(label);
        }

        /// <summary>The element of the shown page with this x:Name.</summary>
        public static T Named<T>(string name)
        {
            return (T)((FrameworkElement)Frame.Content).FindName(name);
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

        /// <summary>
        /// Waits until the condition holds; while the app runs it is read on the UI thread,
        /// between two pieces of the app's work.
        /// </summary>
        public static void Until(Func<bool> condition, int timeoutMs = 15000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                try
                {
                    var holds = false;
                    if (!IsRunning)
                    {
                        holds = condition();
                    }
                    else if (!UiAsync(() => { holds = condition(); return Task.CompletedTask; }).Wait(500))
                    {
                        holds = false;
                    }
                    if (holds)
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
