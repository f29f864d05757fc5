/*
 * Exercises the ElviRix ad control the way a host page would use it. Each test places a control on
 * the main page's grid through Place, records its events in a Host, polls for conditions and
 * removes the control in a finally block. Every test first reads staleCacheCleared, a one-time run
 * that seeds an old cache generation and a stale cached file, so the cache-clearing check runs
 * exactly once before the other checks. Server traffic is read from StubServer.ElviRixHost.Calls;
 * each entry's element 0 holds the called path and element 1 the ad id.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ElviRix.Advertising;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs E1 to E4: the ElviRix ad control, hosted on the news app's main page.</summary>
    public class ElviRixTests
    {
        /// <summary>
        /// Application and unit ids used by Place for every control unless a test passes others, as
        /// E4 does with its unreachable unit.
        /// </summary>
        private const string AppId = "news-app";
        private const string UnitId = "banner-unit-1";

        /// <summary>
        /// Collects one placed control's events: error codes from ErrorOccurred, and counters for
        /// AdRefreshed, AdCompleted and IsEngagedChanged, which the handlers raise with
        /// Interlocked.Increment.
        /// </summary>
        private sealed class Host
        {
            public AdControl Ad;
            /// <summary>
            /// A concurrent queue lets the test thread call Contains and Assert.Empty on it while
            /// handlers may still be enqueuing codes.
            /// </summary>
            public readonly ConcurrentQueue<int> Errors = new ConcurrentQueue<int>();
            public int Refreshed;
            public int Completed;
            public int Engaged;

            public FrameworkElement HitArea
            {
                // Walks the control's visual tree by child index: its first child, that child's
                // first child, then that one's third child (index 2), which E3 taps as the
                // clickable area.
                get { return (FrameworkElement)VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(Ad, 0), 0), 2); }
            }
        }

        /// <summary>Whether a stale cache was cleared when the unit first came from the server.</summary>
        private static readonly Lazy<bool> staleCacheCleared = new Lazy<bool>(() =>
        {
            // Lazy runs this setup once, for the first test that reads Value; later tests reuse
            // the recorded result, even if it is false.
            AppSession.Launch();
            var folder = Path.Combine(ApplicationData.Current.LocalFolder.Path, "ElviRix");
            Directory.CreateDirectory(Path.Combine(folder, "AdCache"));
            // Seeds the generation file as generation 0 followed by '|' and an old timestamp's
            // ticks; the check at the end expects the first server response to move it to
            // generation 1.
            File.WriteAllText(Path.Combine(folder, "Generation.txt"), "0|" + new DateTime(2015, 1, 1).Ticks);
            var stale = Path.Combine(folder, "AdCache", "stale");
            File.WriteAllText(stale, "old");
            var host = Place(AppId, UnitId, AdType.Banner);
            // Waits for the first ad to complete and then for the seeded file to disappear, so the
            // generation file is read only after the cache has been cleared.
            AppSession.Until(() => host.Completed > 0);
            AppSession.Until(() => !File.Exists(stale));
            Remove(host);
            // True only when the generation prefix has become "1|".
            return File.ReadAllText(Path.Combine(folder, "Generation.txt")).StartsWith("1|");
        });

        /// <summary>
        /// Creates the control and subscribes every handler inside AppSession.Ui before adding it
        /// to the page's root Grid, so handlers are attached before the control enters the tree.
        /// autoRefresh defaults to ByOnline; E2 passes Disabled for its manual banner.
        /// </summary>
        private static Host Place(string appId, string unitId, AdType type, AutoRefreshEnable autoRefresh = AutoRefreshEnable.ByOnline)
        {
            AppSession.Home();
            var host = new Host();
            AppSession.Ui(() =>
            {
                host.Ad = new AdControl { ApplicationId = appId, AdUnitId = unitId, Type = type, AutoRefreshEnabled = autoRefresh };
                host.Ad.ErrorOccurred += (s, e) => host.Errors.Enqueue(e.Code);
                host.Ad.AdRefreshed += (s, e) => Interlocked.Increment(ref host.Refreshed);
                host.Ad.AdCompleted += (s, e) => Interlocked.Increment(ref host.Completed);
                host.Ad.IsEngagedChanged += (s, e) => Interlocked.Increment(ref host.Engaged);
                ((Grid)((Page)AppSession.Frame.Content).Content).Children.Add(host.Ad);
            });
            return host;
        }

        private static void Remove(Host host)
        {
            // Removing the control from the grid is the only teardown; the Host's counters stay
            // readable afterwards.
            AppSession.Ui(() => ((Grid)((Page)AppSession.Frame.Content).Content).Children.Remove(host.Ad));
        }

        /// <summary>
        /// Ad ids of every /ad/show call recorded so far, in order; tests take its length before
        /// acting and skip that many entries to see only new shows.
        /// </summary>
        private static string[] Shows()
        {
            return StubServer.ElviRixHost.Calls.Where(c => c[0] == "/ad/show").Select(c => c[1]).ToArray();
        }

        [Fact]
        public void E1_TheUnitsAdsComeFromTheServerAndShow()
        {
            // Reading Value runs the cache-clearing setup if no earlier test has done so.
            Assert.True(staleCacheCleared.Value);
            var shows = Shows().Length;
            var host = Place(AppId, UnitId, AdType.Banner);
            try
            {
                AppSession.Until(() => host.Refreshed > 0 && host.Completed > 0);
                // The show report is checked on its own wait, since it can arrive after the
                // refresh events.
                AppSession.Until(() => Shows().Length > shows);
                Assert.Empty(host.Errors);
                // The first new show must be one of the unit's two ads, e1 or e2.
                Assert.Contains(Shows().Skip(shows).First(), new[] { "e1", "e2" });
                var cached = Path.Combine(ApplicationData.Current.LocalFolder.Path, "ElviRix", "AdCache");
                // At least one file under AdCache must hold a base64 PNG data URI.
                AppSession.Until(() => Directory.GetFiles(cached).Any(f => File.ReadAllText(f).Contains("data:image/png;base64,")));
            }
            finally
            {
                Remove(host);
            }
        }

        [Fact]
        public void E2_AdsRotateOnTheUnitsIntervalSuspendResumeRefresh()
        {
            Assert.True(staleCacheCleared.Value);
            var host = Place(AppId, UnitId, AdType.Banner);
            try
            {
                // Shows are counted after placing: the two refreshes awaited next must add at
                // least two shows, and both e1 and e2 must appear among them, which shows the ads
                // rotate.
                var shows = Shows().Length;
                AppSession.Until(() => host.Refreshed >= 2 && Shows().Length >= shows + 2);
                Assert.Contains("e1", Shows().Skip(shows));
                Assert.Contains("e2", Shows().Skip(shows));

                // A manual Refresh while auto-refresh is on is expected to raise error code 10004.
                AppSession.Ui(() => host.Ad.Refresh());
                AppSession.Until(() => host.Errors.Contains(10004));

                // After Suspend collapses the control, four seconds pass with no new AdRefreshed,
                // so no rotation happens while suspended.
                AppSession.Ui(() => host.Ad.Suspend());
                AppSession.Until(() => host.Ad.Visibility == Visibility.Collapsed);
                var refreshed = host.Refreshed;
                Thread.Sleep(4000);
                Assert.Equal(refreshed, host.Refreshed);

                // Resume must both make the control visible again and bring a new refresh.
                AppSession.Ui(() => host.Ad.Resume());
                AppSession.Until(() => host.Ad.Visibility == Visibility.Visible && host.Refreshed > refreshed);

                // Without auto-collapse, Suspend and Resume while the views are released (no opacity) do nothing.
                var mark = Output.Mark();
                AppSession.Ui(() => host.Ad.AutoCollapseEnabled = AutoCollapseEnable.Disabled);
                AppSession.Ui(() => host.Ad.Opacity = 0);
                AppSession.Ui(() => { host.Ad.Suspend(); host.Ad.Resume(); });
                // Waits 300 ms for these calls to print anything, then checks that no text
                // containing "unhandled" appeared since the mark.
                Thread.Sleep(300);
                Assert.DoesNotContain("unhandled", Output.Since(mark));
            }
            finally
            {
                Remove(host);
            }

            // Without auto-refresh the banner shows its first ad and stays; Refresh shows the next.
            var manual = Place(AppId, UnitId, AdType.Banner, AutoRefreshEnable.Disabled);
            try
            {
                // With auto-refresh disabled, only the initial load counts, so Refreshed reaches
                // exactly 1 before any manual call.
                AppSession.Until(() => manual.Refreshed == 1);
                var shows = Shows().Length;
                AppSession.Ui(() => manual.Ad.Refresh());
                // Each manual Refresh adds exactly one AdRefreshed: 1 becomes 2 together with a
                // new show, then 3.
                AppSession.Until(() => manual.Refreshed == 2 && Shows().Length > shows);
                AppSession.Ui(() => manual.Ad.Refresh());
                AppSession.Until(() => manual.Refreshed == 3);

                // While the views are released (no opacity), Refresh does nothing.
                var mark = Output.Mark();
                AppSession.Ui(() => manual.Ad.Opacity = 0);
                AppSession.Ui(() => manual.Ad.Refresh());
                Thread.Sleep(300);
                Assert.DoesNotContain("unhandled", Output.Since(mark));
            }
            finally
            {
                Remove(manual);
            }
        }

        [Fact]
        public void E3_TapReportsTheClickAndOpensTheTarget()
        {
            Assert.True(staleCacheCleared.Value);
            var host = Place(AppId, UnitId, AdType.Banner);
            try
            {
                AppSession.Until(() => host.Refreshed > 0);
                Thread.Sleep(300);
                var mark = Output.Mark();
                // Click reports are counted before the tap so that exactly one more can be
                // demanded afterwards.
                var clicks = StubServer.ElviRixHost.Calls.Count(c => c[0] == "/ad/click");
                host.HitArea.Tap();
                // The tap must raise IsEngagedChanged once and print a launch line; the expected
                // target depends on which ad was clicked, read from the last /ad/click call.
                AppSession.Until(() => host.Engaged == 1 && Output.Since(mark).Contains("launch: "));
                var clicked = StubServer.ElviRixHost.Calls.Last(c => c[0] == "/ad/click")[1];
                Assert.Equal(clicks + 1, StubServer.ElviRixHost.Calls.Count(c => c[0] == "/ad/click"));
                // e1 must open its web landing page; any other ad must open a store page.
                Assert.Contains(clicked == "e1" ? "launch: http://ad.adserver.example/landing/e1" : "launch: ms-windows-store:navigate?appid=9nblggh0003", Output.Since(mark));
                // Calls covers the whole session, so this only requires that some /ad/action call
                // was made.
                Assert.Contains(StubServer.ElviRixHost.Calls, c => c[0] == "/ad/action");
            }
            finally
            {
                Remove(host);
            }
        }

        [Fact]
        public void E4_ErrorsAreRaisedWithTheirCodes()
        {
            Assert.True(staleCacheCleared.Value);
            // A blank ApplicationId is rejected at once with ArgumentException; the constructor
            // runs on the UI thread like all control work here.
            AppSession.Ui(() => Assert.Throws<ArgumentException>(() => new AdControl { ApplicationId = " " }));

            // Requesting the banner unit as Interstitial is expected to raise code 10006.
            var wrongType = Place(AppId, UnitId, AdType.Interstitial);
            AppSession.Until(() => wrongType.Errors.Contains(10006));
            Remove(wrongType);

            // The default web proxy is swapped for a local address and restored in finally so
            // later tests reach the stub server again; a control placed meanwhile must raise
            // 10000.
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                var unreachable = Place(AppId, "unit-unreachable", AdType.Banner);
                AppSession.Until(() => unreachable.Errors.Contains(10000));
                Remove(unreachable);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            // A host app that did not deploy the component: its example run without it.
            var example = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "examples", "ElviRixExample", "bin", "Debug", "net10.0");
            // Copies the built example into a new temp folder named with a GUID, leaving out every
            // file whose name starts with "ElviRixAdComponent.", so the run lacks the component
            // while the build output stays untouched.
            var copy = Path.Combine(Path.GetTempPath(), "elvirix-no-component-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (var file in Directory.GetFiles(example).Where(f => !Path.GetFileName(f).StartsWith("ElviRixAdComponent.")))
            {
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            }
            // Runs the copy with dotnet and sets WINRT_APPDATA to an appdata folder inside the
            // copy.
            var start = new ProcessStartInfo("dotnet", Path.Combine(copy, "ElviRixExample.dll")) { RedirectStandardOutput = true };
            start.Environment["WINRT_APPDATA"] = Path.Combine(copy, "appdata");
            using (var process = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // stdout pipe; the run must end within 30 s and print error 10010.
                var printed = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(30000));
                Assert.Contains("ErrorOccurred: 10010", printed);
            }
        }
    }
}
