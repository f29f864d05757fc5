/*
 * Exercises the LorveRio ad control and the article page's banner against the stub ad server.
 * Place switches to channel 1, sets the static AdControl.requestEnable flag and puts a control on
 * the main page; tests set that flag again before each new request they expect. Host records the
 * control's messages, clicks, errors and closes. Tests compare what the control shows with the
 * last ad in StubServer.AdHost.Served and follow image downloads through its ImageRequests count.
 * Network failures are simulated by replacing HttpClient.DefaultProxy, which is restored in a
 * finally block each time it is replaced.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using BrileRen.UAP.Toutiao.UserControls;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using LorveRio;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs L1 to L4: the LorveRio ad control, hosted on the news app's main page; and A20.</summary>
    public class LorveRioTests
    {
        /// <summary>
        /// Application key set on every control; L3 expects it in the stub's click records and in
        /// the launch URIs.
        /// </summary>
        private const string Key = "YOUR_AD_KEY";

        /// <summary>Another banner of the app may hold the shared 15 s cooldown when a control is placed.</summary>
        private const int FirstAd = 45000;

        /// <summary>
        /// Records one control's events. Lists are concurrent queues and Closed is raised with
        /// Interlocked, so handlers can update them while the test thread reads.
        /// </summary>
        private sealed class Host
        {
            public AdControl Ad;
            public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
            public readonly ConcurrentQueue<string> Clicks = new ConcurrentQueue<string>();
            public readonly ConcurrentQueue<Exception> Errors = new ConcurrentQueue<Exception>();
            public int Closed;

            public FrameworkElement Part(string name)
            {
                // Looks up a named part inside the control's first visual child; FindName returns
                // null for an unknown name, and the cast passes that null through.
                return (FrameworkElement)((FrameworkElement)VisualTreeHelper.GetChild(Ad, 0)).FindName(name);
            }

            /// <summary>
            /// Counts AdBackMessage results equal to "1" as loaded ads; L1 waits for "3" when
            /// loading fails.
            /// </summary>
            public int Loaded => Messages.Count(m => m == "1");
        }

        /// <summary>Sends the ads' image requests to an image server that answers each with an error, the rest to the test server.</summary>
        private sealed class FailingImages : IWebProxy
        {
            /// <summary>
            /// Started once, on a free local port (port 0), and answers every request with status
            /// 503 and the body "busy"; the first URL the app bound becomes the proxy address.
            /// </summary>
            private static readonly Lazy<Uri> server = new Lazy<Uri>(() =>
            {
                var app = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
                app.Run(context =>
                {
                    context.Response.StatusCode = 503;
                    return context.Response.WriteAsync("busy");
                });
                app.StartAsync().GetAwaiter().GetResult();
                return new Uri(app.Urls.First());
            });

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                // Paths under /img/ go to the failing server; every other request is proxied to
                // the test server.
                return destination.AbsolutePath.StartsWith("/img/") ? server.Value : new Uri(TestServer.Url);
            }

            public bool IsBypassed(Uri host)
            {
                // Returning false for every host makes all requests go through GetProxy.
                return false;
            }
        }

        /// <summary>Places an ad control on the main page, as a host app does, over a channel without an ad slot (whose banner would share the throttle).</summary>
        private static Host Place()
        {
            var main = AppSession.Home();
            AppSession.Channel(1);
            var host = new Host();
            // Set before the control is created so its first request is allowed out.
            AdControl.requestEnable = true;
            AppSession.Ui(() =>
            {
                host.Ad = new AdControl { ApplicationKey = Key };
                // Handlers are attached before the control joins the page, so its first load is
                // recorded.
                host.Ad.AdBackMessage += (s, e) => host.Messages.Enqueue(e.adBackResult);
                host.Ad.AdClick += (s, e) => host.Clicks.Enqueue(e.ClickResult);
                host.Ad.AdLoadingError += (s, e) => host.Errors.Enqueue(e.Error);
                host.Ad.AdClose += (s, e) => Interlocked.Increment(ref host.Closed);
                ((Grid)((Page)AppSession.Frame.Content).Content).Children.Add(host.Ad);
            });
            return host;
        }

        private static void Remove(Host host)
        {
            AppSession.Ui(() => ((Grid)((Page)AppSession.Frame.Content).Content).Children.Remove(host.Ad));
        }

        /// <summary>Shows the control again, which asks for a new ad (the shared throttle let through).</summary>
        private static void Reload(Host host)
        {
            var loaded = host.Loaded;
            AdControl.requestEnable = true;
            // Collapsing and then showing the control again makes it ask for a new ad; the wait
            // below ends once Loaded exceeds its value before the toggle.
            AppSession.Ui(() => { host.Ad.Visibility = Visibility.Collapsed; host.Ad.Visibility = Visibility.Visible; });
            AppSession.Until(() => host.Loaded > loaded);
        }

        private static bool Shows(Host host, System.Text.Json.Nodes.JsonNode ad)
        {
            if (ad["WpReqId"] == null)
            {
                return host.Part("TextAd").Visibility == Visibility.Visible && ((TextBlock)host.Part("Line1")).Text == (string)ad["WpTitle"]
                    && ((TextBlock)host.Part("Line2")).Text == (string)ad["WpContent"];
            }
            var image = (Image)host.Part("ImageAd");
            // A missing or non-bitmap source gives an empty string, which fails the prefix check
            // instead of throwing.
            var source = (image.Source as BitmapImage)?.UriSource?.ToString() ?? "";
            var file = Path.Combine(ApplicationData.Current.LocalFolder.Path, "AdImageFolder", source.Split('/').Last());
            return image.Visibility == Visibility.Visible && source.StartsWith("ms-appdata:///local/AdImageFolder/") && File.Exists(file);
        }

        [Fact]
        public void L1_TextAndImageAdsFromTheServer_FailureIsReported()
        {
            var host = Place();
            try
            {
                AppSession.Until(() => host.Loaded == 1, FirstAd);
                // Compares with the newest served ad, since each request adds one to Served.
                AppSession.Until(() => Shows(host, StubServer.AdHost.Served.Last()));
                Reload(host);
                AppSession.Until(() => Shows(host, StubServer.AdHost.Served.Last()));
                // The image-request count taken here must be unchanged after two more reloads, so
                // images already in the folder are not downloaded again.
                var images = StubServer.AdHost.ImageRequests;
                Reload(host);
                Reload(host);
                AppSession.Until(() => Shows(host, StubServer.AdHost.Served.Last()));
                Assert.Equal(images, StubServer.AdHost.ImageRequests);

                // An image server's error answer is not kept as the image: the next image ad asks again.
                var proxy = System.Net.Http.HttpClient.DefaultProxy;
                // Deleting the folder makes the next image ad download again, this time through
                // FailingImages, whose image requests get a 503.
                Directory.Delete(Path.Combine(ApplicationData.Current.LocalFolder.Path, "AdImageFolder"), true);
                System.Net.Http.HttpClient.DefaultProxy = new FailingImages();
                try
                {
                    ImageSource shown = null;
                    AppSession.Ui(() => shown = ((Image)host.Part("ImageAd")).Source);
                    // Reloads until the newest served ad is an image ad, meaning one that has a
                    // WpReqId.
                    do { Reload(host); } while (StubServer.AdHost.Served.Last()["WpReqId"] == null);
                    // Waits until the image part's source differs from the one read before the
                    // failing reloads.
                    AppSession.Until(() => ((Image)host.Part("ImageAd")).Source != shown);
                }
                finally
                {
                    System.Net.Http.HttpClient.DefaultProxy = proxy;
                }
                images = StubServer.AdHost.ImageRequests;
                do { Reload(host); } while (StubServer.AdHost.Served.Last()["WpReqId"] == null);
                // With the normal proxy back, a later image ad must show and raise ImageRequests,
                // so the 503 answer was not kept as the image.
                AppSession.Until(() => Shows(host, StubServer.AdHost.Served.Last()) && StubServer.AdHost.ImageRequests > images);

                // A proxy at a local address makes requests fail; the control must report message
                // "3", collapse itself and raise AdLoadingError.
                System.Net.Http.HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
                try
                {
                    AdControl.requestEnable = true;
                    AppSession.Ui(() => { host.Ad.Visibility = Visibility.Collapsed; host.Ad.Visibility = Visibility.Visible; });
                    AppSession.Until(() => host.Messages.Contains("3") && host.Ad.Visibility == Visibility.Collapsed);
                    Assert.NotEmpty(host.Errors);
                }
                finally
                {
                    System.Net.Http.HttpClient.DefaultProxy = proxy;
                }
            }
            finally
            {
                Remove(host);
            }
        }

        [Fact]
        public void L2_BannerRefreshesOnItsIntervalWithTheSharedThrottle()
        {
            var host = Place();
            try
            {
                // Intervals below 15 s are raised to 15, so setting 5 reads back 15.
                AppSession.Ui(() => host.Ad.RefreshInterval = 5);
                Assert.Equal(15, host.Ad.RefreshInterval);
                AppSession.Until(() => host.Loaded == 1, FirstAd);
                AppSession.Ui(() => host.Ad.RefreshInterval = 20);
                Reload(host);
                var loaded = host.Loaded;

                // Within the shared cooldown a new request is not sent.
                AppSession.Ui(() => { host.Ad.Visibility = Visibility.Collapsed; host.Ad.Visibility = Visibility.Visible; });
                // One second is inside the cooldown that the reload just started, so Loaded must
                // not change.
                Thread.Sleep(1000);
                Assert.Equal(loaded, host.Loaded);

                // The refresh timer brings the next ad once the cooldown is over (another banner
                // in the app may take a turn of the shared cooldown first).
                AppSession.Until(() => host.Loaded == loaded + 1, 60000);
            }
            finally
            {
                Remove(host);
            }
        }

        [Fact]
        public void L3_TapReportsTheClickAndOpensTheTarget()
        {
            var host = Place();
            try
            {
                AppSession.Until(() => host.Loaded == 1, FirstAd);
                // Taps two consecutive ads and reloads between them.
                for (var tapped = 0; tapped < 2; tapped++)
                {
                    var ad = StubServer.AdHost.Served.Last();
                    AppSession.Until(() => Shows(host, ad));
                    var mark = Output.Mark();
                    var clicks = host.Clicks.Count;
                    host.Part("MainAdPanel").Tap();
                    // Ads marked NeedChecked first ask for confirmation; the test answers the
                    // dialog with its 确定 button.
                    if ((bool)ad["NeedChecked"])
                    {
                        AppSession.Answer("确定");
                    }
                    AppSession.Until(() => host.Clicks.Count == clicks + 1 && Output.Since(mark).Contains("launch: "));
                    // A tap reports the click result "2".
                    Assert.Equal("2", host.Clicks.Last());
                    // The stub's last click record must hold the key, the request id and the ad
                    // id; nulls are compared as empty strings, so a text ad without WpReqId
                    // matches an empty id.
                    Assert.Equal(new[] { Key, (string)ad["WpReqId"] ?? "", (string)ad["WpAdId"] }, StubServer.AdHost.Clicks.Last().Select(v => v ?? ""));
                    var printed = Output.Since(mark);
                    // Extension type 1 is handled as a store app: the prompt names the ad's title
                    // and the store opens with WpAdUri as the app id. Other ads open WpAdUri with
                    // the app key and a device id appended.
                    if ((string)ad["WpExtensionType"] == "1")
                    {
                        Assert.Contains("是否立即前往微软商店下载" + (string)ad["WpTitle"], printed);
                        Assert.Contains("launch: ms-windows-store:navigate?appid=" + (string)ad["WpAdUri"], printed);
                    }
                    else
                    {
                        Assert.Contains("launch: " + (string)ad["WpAdUri"] + "&Jump_AppKey=" + Key + "&Jump_DeviceID=", printed);
                    }
                    Thread.Sleep(1100);
                    Reload(host);
                }
            }
            finally
            {
                Remove(host);
            }
        }

        [Fact]
        public void L4_CloseHidesSizeFollowsTheTypeNoNetworkStaysCollapsed()
        {
            var host = Place();
            try
            {
                AppSession.Until(() => host.Loaded == 1, FirstAd);
                // The banner spans the window width and is a sixth of it high; for example, 480
                // wide gives 80 high.
                Assert.Equal(Window.Current.Bounds.Width, host.Ad.Width);
                Assert.Equal(Window.Current.Bounds.Width / 6, host.Ad.Height);
                // Tapping the close image raises AdClose once and collapses the control; both are
                // asserted at once, with no wait.
                host.Part("backImage").Tap();
                Assert.Equal(1, host.Closed);
                Assert.Equal(Visibility.Collapsed, host.Ad.Visibility);
            }
            finally
            {
                Remove(host);
            }

            // Airplane mode is switched off again in finally. While it is on, a new control must
            // collapse, still be collapsed 500 ms later, and no ad may have been served.
            NetworkInformation.AirplaneMode = true;
            try
            {
                var served = StubServer.AdHost.Served.Count;
                var offline = Place();
                AppSession.Until(() => offline.Ad.Visibility == Visibility.Collapsed);
                Thread.Sleep(500);
                Assert.Equal(Visibility.Collapsed, offline.Ad.Visibility);
                Assert.Equal(served, StubServer.AdHost.Served.Count);
                Remove(offline);
            }
            finally
            {
                NetworkInformation.AirplaneMode = false;
            }
        }

        [Fact]
        public void A20_TheArticleBannerShowsAtTheEndsAndHidesWhileScrolling()
        {
            var main = AppSession.Home();
            var article = main.UserCategoryItemList[0].ArticleItemList.First();
            var served = StubServer.AdHost.Served.Count;
            // Set before opening the first article so the article page's banner may request an ad.
            AdControl.requestEnable = true;
            AppSession.TapRow(article);
            AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.ArticleContent != null);
            var page = (FrameworkElement)AppSession.Frame.Content;
            var banner = (CommonAdBanner)page.FindName("commonAd");
            AppSession.Until(() => StubServer.AdHost.Served.Count > served);

            var web = (WebView)page.FindName("webViewMain");
            // Script notifications from the web view stand in for scrolling. Scrolling down
            // shrinks the banner to height 1 and opacity 0; reaching the bottom restores automatic
            // height (NaN) and full opacity.
            web.NotifyFromScript("scroll:down");
            AppSession.Until(() => banner.Height == 1 && banner.Opacity == 0);
            web.NotifyFromScript("scroll:bottom");
            AppSession.Until(() => double.IsNaN(banner.Height) && banner.Opacity == 1);
        }
    }
}
