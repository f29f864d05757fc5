/*
 * Drives the app through its secondary pages the way a user would, checking the view models, the
 * settings store, the shared API client's cookies and the printed output against the stub server's
 * data. Each test reaches its page through the helper that taps a main-page app bar button, or by
 * raising a navigation event or tapping a row. Tests that change shared settings or the signed-in
 * session put them back in a finally block, because the next test reuses the same app session.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.Views;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs A21 to A26: search, media, sign-in, profile, settings and about.</summary>
    public class OtherPagesTests
    {
        /// <summary>A user taps the main page's app bar button and waits for its page.</summary>
        private static T Show<T>(string button) where T : class
        {
            // Going home first makes sure the app bar button exists whatever page the previous
            // step left open; the model is then polled until a page of type T is shown.
            AppSession.Home();
            AppSession.TapButton(button);
            AppSession.Until(() => AppSession.Model<T>() != null);
            return AppSession.Model<T>();
        }

        /// <summary>
        /// Resolved on each access, so the cookies read here belong to whatever client the locator
        /// holds at that moment.
        /// </summary>
        private static ApiService Api => ServiceLocator.Instance.Resolve<ApiService>();

        [Fact]
        public async Task A21_SearchByKeywordPagedAndFromAnArticleLink()
        {
            var vm = Show<SearchPage_Model>("搜索");
            // The mark is taken before the empty search so that only the prompt caused by this
            // step is matched.
            var mark = Output.Mark();
            AppSession.Ui(() => vm.CommandSearch.Execute(null));
            AppSession.Until(() => Output.Since(mark).Contains("请输入查询关键字"));

            AppSession.Ui(() => vm.SearchText = "新");
            AppSession.Ui(() => vm.CommandSearch.Execute(null));
            // The expected list comes from the stub data itself: titles containing 新, ordered
            // newest first by behot_time, so both the filter and the order are checked.
            var expected = StubServer.Server.Data("articles.json").AsArray().Where(a => ((string)a["title"]).Contains("新"))
                .OrderByDescending(a => (long)a["behot_time"]).Select(a => (string)a["title"]).ToList();
            // Waiting on the count alone is enough, because the next assertion compares titles in
            // order.
            AppSession.Until(() => vm.ArticleItemList.Count == expected.Count);
            Assert.Equal(expected, vm.ArticleItemList.Select(a => a.Title));
            mark = Output.Mark();
            // A full first page means there is nothing left, so asking for 20 more must flip
            // HasMoreItems and print the end-of-list message.
            await AppSession.UiAsync(() => vm.ArticleItemList.LoadMoreItemsAsync(20).AsTask());
            Assert.False(vm.ArticleItemList.HasMoreItems);
            Assert.Contains("没有更多数据了", Output.Since(mark));

            // First throws if no 新 result also holds 地铁, so the stub data must hold such an
            // article.
            var result = vm.ArticleItemList.First(a => a.Title.Contains("地铁"));
            AppSession.TapRow(result);
            AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.ArticleContent != null);
            Assert.Same(result, AppSession.Model<ArticleDetailPage_Model>().CurrentArticleListItem);

            // A keywords link raised from the article's script opens a new search for that word,
            // without the user typing.
            AppSession.Named<WebView>("webViewMain").NotifyFromScript(ArticleTests.Link("keywords"));
            // The null check covers the moment before the search page replaces the detail page; a
            // null count compares as false and keeps waiting.
            AppSession.Until(() => AppSession.Model<SearchPage_Model>()?.ArticleItemList.Count > 0);
            var linked = AppSession.Model<SearchPage_Model>();
            Assert.Equal("地铁", linked.SearchText);
            Assert.All(linked.ArticleItemList, a => Assert.Contains("地铁", a.Title));
        }

        [Fact]
        public void A22_MediaPageShowsTheMediaSiteAndBackStepsInsideFirst()
        {
            var main = AppSession.Home();
            // The main page model is the event source, matching how a media row on the main page
            // raises NavToMedia.
            AppSession.Ui(() => EventRouter.Instance.RaiseEvent(main, new MediaItem { MediaId = "4401" }, "NavToMedia"));
            AppSession.Until(() => AppSession.Frame.Content is MediaDetailPage && AppSession.Named<WebView>("webViewMain").Html != null);
            var web = AppSession.Named<WebView>("webViewMain");
            Assert.Contains("科技观察", web.Html);

            // Moving the web view to a second media page gives it history of its own to step back
            // through.
            AppSession.Ui(() => web.Navigate(new System.Uri("http://m.toutiao.com/m4402/")));
            AppSession.Until(() => web.Html.Contains("城市生活"));
            // The first back press steps inside the web view and keeps the media page open; only
            // the second one leaves it.
            HardwareButtons.PressBack();
            AppSession.Until(() => web.Html.Contains("科技观察"));
            Assert.IsType<MediaDetailPage>(AppSession.Frame.Content);
            HardwareButtons.PressBack();
            Assert.IsType<MainPage>(AppSession.Frame.Content);
        }

        [Fact]
        public void A23_SignInThroughTheWebPageKeepsTheSession()
        {
            // An empty session makes the user centre button open the sign-in page rather than the
            // profile.
            AppSettings.Instance.SessionID = "";
            var vm = Show<UserLoginPage_Model>("用户中心");
            AppSession.TapButton("QQ登录");
            // Confirms the dialog that the sign-in button opens before the sign-in finishes and
            // returns to the main page.
            AppSession.Answer("确定");
            AppSession.Until(() => AppSession.Frame.Content is MainPage);
            try
            {
                // The stored session must be the last one the stub sign-in host issued, and the
                // API client must send it as a cookie.
                Assert.Equal(StubServer.IsubHost.Sessions.Last(), AppSettings.Instance.SessionID);
                Assert.Equal(AppSettings.Instance.SessionID, Api.Cookies["sessionid"]);
                Assert.False(vm.VisibilityLoginButton);
            }
            finally
            {
                // Signing out here keeps later tests from starting with this session.
                AppSettings.Instance.SessionID = "";
                Api.SetCookies();
            }
        }

        [Fact]
        public async Task A24_ProfileListsAndLogOut()
        {
            AppSession.Launch();
            // The session is set and pushed into the client's cookies before the setup calls, so
            // the favourites and subscription are made as this user.
            AppSettings.Instance.SessionID = "a24-session";
            Api.SetCookies();
            var articles = StubServer.Server.Data("articles.json").AsArray().Where(a => (string)a["category"] == "news_hot").Select(a => (string)a["group_id"]).ToList();
            await Api.RepinArticle(articles[0]);
            await Api.RepinArticle(articles[1]);
            // Two favourites and one subscription are created up front so each profile list has a
            // known size.
            await Api.SubscribeMedia("4402");

            var vm = Show<UserProfilePage_Model>("用户中心");
            AppSession.Until(() => vm.CurrentUserInfoItem != null && vm.SubscribedMediaItemList.Count == 1);
            // The favourites and activity lists are waited for only after their tabs are selected.
            void Tab(int index) => AppSession.Ui(() => AppSession.Named<Pivot>("pivotProfile").SelectedIndex = index);
            Tab(2);
            AppSession.Until(() => vm.FavoritesArticleListItemList.Count == 2);
            Tab(3);
            AppSession.Until(() => vm.DongtaiItemList.Count == 3);
            Assert.Equal("头条读者", vm.CurrentUserInfoItem.ScreenName);
            Assert.Equal("50000001", AppSettings.Instance.UserID);
            Assert.Equal("城市生活", vm.SubscribedMediaItemList[0].Name);
            // The article favourited last comes first.
            Assert.Equal(new[] { articles[1], articles[0] }, vm.FavoritesArticleListItemList.Select(a => a.GroupId));
            // This activity row has no picture of its own and falls back to the app's link image.
            Assert.Equal("/Assets/Link.png", vm.DongtaiItemList[1].Group.ThumbUrl);
            var mark = Output.Mark();
            // Two favourites fill less than a page, so loading more adds nothing and prints the
            // end-of-list message.
            await AppSession.UiAsync(() => vm.FavoritesArticleListItemList.LoadMoreItemsAsync(20).AsTask());
            Assert.Equal(2, vm.FavoritesArticleListItemList.Count);
            Assert.Contains("没有更多数据了", Output.Since(mark));

            // Each tapped row must open its own page with the matching item, and back returns to
            // the profile before the next tab is used.
            AppSession.TapRow(vm.DongtaiItemList[0]);
            AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.CurrentArticleListItem.GroupId == vm.DongtaiItemList[0].Group.GroupId);
            HardwareButtons.PressBack();
            Tab(2);
            AppSession.TapRow(vm.FavoritesArticleListItemList[0]);
            AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.CurrentArticleListItem.GroupId == articles[1]);
            HardwareButtons.PressBack();
            Tab(1);
            AppSession.TapRow(vm.SubscribedMediaItemList[0]);
            AppSession.Until(() => AppSession.Model<MediaDetailPage_Model>()?.CurrentMediaDetailUrl == "http://m.toutiao.com/m4402/");
            HardwareButtons.PressBack();

            mark = Output.Mark();
            Tab(0);
            // The sign-out row is the only row on the first tab; after confirming, the session
            // string and the sessionid cookie are both cleared.
            AppSession.TapRow(vm.UserInfoList.Single());
            AppSession.Answer("确定");
            AppSession.Until(() => AppSession.Frame.Content is MainPage);
            Assert.Contains("确认注销", Output.Since(mark));
            Assert.Equal("", AppSettings.Instance.SessionID);
            Assert.False(Api.Cookies.ContainsKey("sessionid"));
        }

        [Fact]
        public void A25_SettingsAreSavedCitiesListedDeviceResetAndCache()
        {
            var vm = Show<SettingsPage_Model>("设置");
            try
            {
                // Seven cities come from the stub server and are also written to CityItemList.dat
                // in local storage.
                AppSession.Until(() => vm.CityItemList.Count == 7);
                Assert.Equal(AppSession.UserCity, vm.CurrentUserCity);
                Assert.True(File.Exists(Path.Combine(ApplicationData.Current.LocalFolder.Path, "CityItemList.dat")));
                AppSession.Ui(() =>
                {
                    vm.IsEnableSaveTrafficMode = true;
                    vm.IsCompletelyExit = false;
                    vm.CurrentUserCity = "杭州";
                });
                // Leaving the page is what saves the three values, so they are checked only after
                // going back.
                AppSession.Ui(() => AppSession.Frame.GoBack());
                Assert.True(CommonAppSettings.Instance.IsEnableSaveTrafficMode);
                Assert.False(CommonAppSettings.Instance.IsCompletelyExit);
                Assert.Equal("杭州", AppSettings.Instance.UserCity);
                // With save-traffic mode on, a channel shows its rows simple, without their images.
                var main = AppSession.Home();
                // A row with a picture is picked while images are still shown, so its later lack
                // of one is meaningful.
                AppSession.Until(() => main.UserCategoryItemList[0].ArticleItemList.Any(a => a.MiddleImage != null));
                var pictured = main.UserCategoryItemList[0].ArticleItemList.First(a => a.MiddleImage != null);
                // Switching away and back makes the channel draw its rows again under the new
                // mode.
                AppSession.Channel(1);
                AppSession.Channel(0);
                AppSession.Until(() => AppSession.Row(pictured) != null);
                Assert.Null(AppSession.OnScreen(e => e is Image, AppSession.Row(pictured)));
                vm = Show<SettingsPage_Model>("设置");
                Assert.True(vm.IsEnableSaveTrafficMode);

                // Resetting must yield a new, non-empty device id equal to the last one the stub
                // log host issued, with the install id sent as a cookie.
                var device = AppSettings.Instance.DeviceID;
                AppSession.Ui(() => vm.CommandResetAppId.Execute(null));
                AppSession.Until(() => AppSettings.Instance.DeviceID != device && !string.IsNullOrEmpty(AppSettings.Instance.DeviceID));
                Assert.Equal(StubServer.LogHost.DeviceIds.Last(), AppSettings.Instance.DeviceID);
                Assert.Equal(AppSettings.Instance.InstallID, Api.Cookies["install_id"]);

                // 1572864 bytes is 1.5 × 1048576, so the cache size reads 1.50MB; after clearing,
                // the folder is empty and it reads 0.00MB.
                File.WriteAllBytes(Path.Combine(ApplicationData.Current.TemporaryFolder.Path, "image.cache"), new byte[1572864]);
                AppSession.Ui(() => vm.CommandCalcFileCache.Execute(null));
                AppSession.Until(() => vm.CurrentFileCacheSize == "1.50MB");
                AppSession.Ui(() => vm.CommandClearFileCache.Execute(null));
                AppSession.Until(() => Directory.GetFiles(ApplicationData.Current.TemporaryFolder.Path).Length == 0);
                AppSession.Ui(() => vm.CommandCalcFileCache.Execute(null));
                AppSession.Until(() => vm.CurrentFileCacheSize == "0.00MB");

                // A saved city that the list does not hold stays saved when the page is left.
                AppSession.Home();
                // 拉萨 is set after going home so it is read in when the settings page opens next.
                AppSettings.Instance.UserCity = "拉萨";
                vm = Show<SettingsPage_Model>("设置");
                AppSession.Until(() => vm.CityItemList.Count == 7);
                HardwareButtons.PressBack();
                Assert.Equal("拉萨", AppSettings.Instance.UserCity);
            }
            finally
            {
                // The settings page saves its values when it is left, so it is left first.
                AppSession.Home();
                // Restoring the defaults here keeps later tests showing images and the user city
                // they expect.
                CommonAppSettings.Instance.IsEnableSaveTrafficMode = false;
                CommonAppSettings.Instance.IsCompletelyExit = true;
                AppSettings.Instance.UserCity = AppSession.UserCity;
            }
        }

        [Fact]
        public void A26_AboutShowsVersionRowsAppsAndLinks()
        {
            var vm = Show<AboutPage_Model>("关于");
            AppSession.Until(() => vm.AppItemList.Count == 3 && vm.ThanksItemList.Any());
            // The version and the first app row are checked only after the lists have loaded.
            Assert.Equal("2.2.0.0", vm.AppVersion);
            Assert.Equal("每日一句", vm.AppItemList[0].Name);

            var mark = Output.Mark();
            AppSession.TapRow(vm.AppItemList[0]);
            AppSession.TapRow(vm.ThanksItemList[0]);
            foreach (var button in new[] { "意见反馈", "评价应用", "推荐应用" })
            {
                // Each button is tapped only once the page stops being busy with the previous
                // action.
                AppSession.Until(() => !vm.IsUIBusy);
                AppSession.TapButton(button);
            }
            // The link text printed for the last button is waited for, after which all five
            // actions are checked together.
            AppSession.Until(() => Output.Since(mark).Contains("Jump.aspx"));
            var printed = Output.Since(mark);
            Assert.Contains("launch: ms-windows-store:navigate?appid=9nblggh0002", printed);
            Assert.Contains("launch: http://weibo.example/contributor-a", printed);
            Assert.Contains("email: feedback@mail.example | 今日头条WP反馈", printed);
            Assert.Contains("launch: zune:reviewapp?appid=YOUR_STORE_APP_ID", printed);
            Assert.Contains("launch: http://union.9uads.com/api/web/Jump.aspx?key=YOUR_AD_KEY", printed);
        }
    }
}
