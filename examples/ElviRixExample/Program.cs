// Example host app for the ElviRix ad control: it launches through the phone stand-in, places an
// AdControl with its ApplicationId, AdUnitId and Type on its page, prints the events it gets, lets
// one rotation happen, taps the ad once, and leaves after the tap.
using System;
using ElviRix.Advertising;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ElviRixExample
{
    public class ExampleApp : Application
    {
        private int refreshed;

        public static void Main(string[] args)
        {
            Start(p => new ExampleApp());
        }

        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            var ad = new AdControl { ApplicationId = "example-app", AdUnitId = "banner-unit-1", Type = AdType.Banner };
            ad.ErrorOccurred += (s, e) => { Console.WriteLine("ErrorOccurred: " + e.Code + " " + e.Message); Exit(); };
            ad.AdCompleted += (s, e) => Console.WriteLine("AdCompleted");
            ad.IsEngagedChanged += (s, e) =>
            {
                Console.WriteLine("IsEngagedChanged");
                // The ad's target opens; the app leaves a moment later.
                var leave = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                leave.Tick += (t, o) => Exit();
                leave.Start();
            };
            ad.AdRefreshed += (s, e) =>
            {
                Console.WriteLine("AdRefreshed");
                // After one rotation a user taps the ad on top, a moment later.
                if (++refreshed == 2)
                {
                    var tap = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
                    tap.Tick += (t, o) =>
                    {
                        tap.Stop();
                        var root = VisualTreeHelper.GetChild(ad, 0);
                        var running = VisualTreeHelper.GetChild(root, 0);
                        Console.WriteLine("tap");
                        ((FrameworkElement)VisualTreeHelper.GetChild(running, 2)).Tap();
                    };
                    tap.Start();
                }
            };

            var page = new Grid();
            page.Children.Add(ad);
            Window.Current.Content = page;
            Window.Current.Activate();
        }
    }
}
