/*
 * Drives the news app's main page through AppSession and checks the effects on view models, saved
 * files and the stub servers. Most tests start from AppSession.Home; A4 and A6 return to channel 0
 * at the end so later tests find the first channel selected. Titles rebuilds from the stub's
 * articles.json the titles a channel should show, so feed checks follow the data rather than fixed
 * titles. Printed messages and launches are checked through an Output mark taken before the
 * action.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.ControlHelper;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.UserControls;
using BrileRen.UAP.Toutiao.Views;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.EventRouting;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml.Controls;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Services;
using Windows.Storage;
using Windows.UI.Xaml;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs A1 to A10: the main page.</summary>
    public class MainPageTests
    {
        [Fact]
        public void A1_LaunchRegistersTheDeviceAndShowsMainPage()
        {
            var main = AppSession.Launch();

            Assert.IsType<MainPage>(AppSession.Frame.Content);
            Assert.True(main.IsLoaded);
            // The device id must have been sent to the log stub, and the install id saved in
            // settings must also be ApiService's install_id cookie.
            Assert.Contains(AppSettings.Instance.DeviceID, StubServer.LogHost.DeviceIds);
            Assert.False(string.IsNullOrEmpty(AppSettings.Instance.InstallID));
            Assert.Equal(AppSettings.Instance.InstallID, ServiceLocator.Instance.Resolve<ApiService>().Cookies["install_id"]);
            // The theme helper is expected to hold six flat colors.
            Assert.Equal(6, SingletonProvider<ThemeHelper>.Instance.FlatUIColorCount);
            Assert.NotNull(Application.Current.Resources["FontAwesomeFontFamily"]);
        }

        [Fact]
        public void A2_ChannelsComeFromTheDefaultsAndTheServer()
        {
            var main = AppSession.Launch();

            // Seven default channels, in this order; the full list has 9 entries, leaves out
            // news_collect and 中国好声音, and names news_local after the user's city.
            Assert.Equal(new[] { "推荐", "热点", "社会", "娱乐", "数码", "段子", "美女" }, main.UserCategoryItemList.Select(c => c.CurrentCategoryItem.Name));
            var all = main.AllCategoryItemList.Select(c => c.Category).ToList();
            Assert.Equal(9, all.Count);
            Assert.DoesNotContain("news_collect", all);
            Assert.DoesNotContain("中国好声音", all);
            Assert.Equal(AppSession.UserCity, main.AllCategoryItemList.Single(c => c.Category == "news_local").Name);
            Assert.Equal(new[] { "news_tech", "news_local", "news_sports" }, main.NoSelectedCategoryItemList.Select(c => c.Category));
            var local = ApplicationData.Current.LocalFolder.Path;
            // Both the user's list and the full list are saved in the local folder.
            Assert.True(File.Exists(Path.Combine(local, "UserCategoryItemList4.dat")));
            Assert.Contains("news_sports", File.ReadAllText(Path.Combine(local, "CategoryItemList4.dat")));
        }
    
        private static string[] Titles(string category, int skip, int take)
        {
            // Expected titles: the category's articles sorted newest first by behot_time, windowed
            // by skip and take, and only then stripped of ads (tag "ad") and cell_type 9 rows, so
            // a page can yield fewer than take titles. For example, skip 20 and take 20 gives
            // articles 21 to 40 minus any such rows.
            return StubServer.Server.Data("articles.json").AsArray()
                .Where(a => (string)a["category"] == category)
                .OrderByDescending(a => (long)a["behot_time"])
                .Skip(skip).Take(take)
                .Where(a => (string)a["tag"] != "ad" && (string)a["cell_type"] != "9")
                .Select(a => (string)a["title"]).ToArray();
        }

        [Fact]
        public async Task A3_BrowseLoadsOlderPagesUntilTheEnd()
        {
            var channel = AppSession.Home().UserCategoryItemList[0];
            var list = channel.ArticleItemList;
            AppSession.Until(() => list.Count > 0);
            // Clearing both behot bounds and calling Init makes the list load again from the
            // newest page.
            AppSession.Ui(() => channel.MaxBehotTime = channel.MinBehotTime = "");
            AppSession.Ui(() => list.Init());

            await AppSession.UiAsync(() => list.LoadMoreItemsAsync(20).AsTask());
            // The first page holds the expected article titles and ends with an ad slot.
            Assert.Equal(Titles("", 0, 20), list.Where(a => !a.IsAd).Select(a => a.Title));
            Assert.True(list.Last().IsAd);
            // The ad slot's row holds the banner and opens no article; an article's row shows its image.
            var ad = list.Last();
            AppSession.Until(() => AppSession.Row(ad) != null);
            // The ad row must contain a CommonAdBanner, and tapping it must leave the main page in
            // place.
            Assert.NotNull(AppSession.OnScreen(e => e is CommonAdBanner, AppSession.Row(ad)));
            AppSession.TapRow(ad);
            Thread.Sleep(300);
            Assert.IsType<MainPage>(AppSession.Frame.Content);
            Assert.NotNull(AppSession.OnScreen(e => e is Image, AppSession.Row(list.First(a => a.MiddleImage != null))));

            await AppSession.UiAsync(() => list.LoadMoreItemsAsync(20).AsTask());
            // From index 19 on, the list must hold exactly the second page's titles and no ad
            // slot.
            Assert.Equal(Titles("", 20, 20), list.Skip(19).Select(a => a.Title));
            Assert.DoesNotContain(list.Skip(19), a => a.IsAd);

            var mark = Output.Mark();
            await AppSession.UiAsync(() => list.LoadMoreItemsAsync(20).AsTask());
            // A third load finds no more data: HasMoreItems becomes false, the list stays at 26
            // rows and 没有更多数据了 is printed.
            Assert.False(list.HasMoreItems);
            Assert.Equal(26, list.Count);
            Assert.Contains("没有更多数据了", Output.Since(mark));
        }

        [Fact]
        public void A4_RefreshPutsNewerItemsOnTop()
        {
            var main = AppSession.Home();
            var channel = main.UserCategoryItemList[1];
            AppSession.Channel(1);
            // Channel 1 is the news_hot channel and starts with three items.
            AppSession.Until(() => channel.ArticleItemList.Count == 3);

            var oldest = channel.ArticleItemList.Last();
            // With MinBehotTime set to the oldest item's timestamp, refresh leaves the two newest
            // news_hot titles (the count falls from 3 to 2), and MinBehotTime moves to the first
            // item's timestamp.
            AppSession.Ui(() => channel.MinBehotTime = oldest.BehotTime.ConvertDateTimeToTimestamp().ToString());
            AppSession.TapButton("刷新");
            AppSession.Until(() => channel.ArticleItemList.Count == 2);
            Assert.Equal(Titles("news_hot", 0, 2), channel.ArticleItemList.Select(a => a.Title));
            Assert.Equal(channel.ArticleItemList[0].BehotTime.ConvertDateTimeToTimestamp().ToString(), channel.MinBehotTime);

            var mark = Output.Mark();
            AppSession.TapButton("刷新");
            // A second refresh with nothing newer prints 没有更新 and keeps both items.
            AppSession.Until(() => Output.Since(mark).Contains("没有更新"));
            Assert.Equal(2, channel.ArticleItemList.Count);
            // The channel's list is told to scroll to its top through its attached index.
            AppSession.Ui(() => Assert.Equal(0, ListViewScrollToProperties.GetScrollToIndex(AppSession.OnScreen(e => e is ListView l && l.ItemsSource == channel.ArticleItemList))));

            // Newer items that are only promotions bring nothing to show.
            var society = main.UserCategoryItemList[2];
            AppSession.Channel(2);
            AppSession.Until(() => society.ArticleItemList.Count == 2);
            // MinBehotTime is set to the newest item, so the only newer items are promotions.
            AppSession.Ui(() => society.MinBehotTime = society.ArticleItemList[0].BehotTime.ConvertDateTimeToTimestamp().ToString());
            mark = Output.Mark();
            AppSession.TapButton("刷新");
            AppSession.Until(() => Output.Since(mark).Contains("没有更新"));
            Assert.Equal(2, society.ArticleItemList.Count);
            // Returns to channel 0 so later tests start on the first channel.
            AppSession.Channel(0);
        }

        [Fact]
        public void A5_AnArticleFromTheListOpensOnTheArticlePage()
        {
            var main = AppSession.Home();
            var article = main.UserCategoryItemList[0].ArticleItemList.First();

            AppSession.TapRow(article);
            AppSession.Until(() => AppSession.Frame.Content is ArticleDetailPage);
            // The article page's model must hold the very item instance that was tapped.
            Assert.Same(article, AppSession.Model<ArticleDetailPage_Model>().CurrentArticleListItem);

            HardwareButtons.PressBack();
            Assert.IsType<MainPage>(AppSession.Frame.Content);
        }

        [Fact]
        public void A6_ChannelManagerAddsRemovesJumpsAndSavesOnClose()
        {
            var main = AppSession.Home();
            var saved = Path.Combine(ApplicationData.Current.LocalFolder.Path, "UserCategoryItemList4.dat");

            AppSession.TapButton("频道");
            AppSession.Until(() => main.IsShowSelectCategory);
            // Tapping news_sports makes it the eighth channel; closing the manager saves the list,
            // so the file gains news_sports.
            AppSession.TapRow(main.NoSelectedCategoryItemList.Single(c => c.Category == "news_sports"));
            AppSession.Until(() => main.UserCategoryItemList.Count == 8);
            AppSession.TapButton("频道");
            AppSession.Until(() => !main.IsShowSelectCategory && File.ReadAllText(saved).Contains("news_sports"));

            AppSession.TapButton("频道");
            AppSession.TapButton("编辑");
            // Edit mode counts as on once the last selected channel shows its edit state; tapping
            // that channel removes it, leaving seven, and it moves to the front of the unselected
            // list.
            AppSession.Until(() => main.IsEnabledEditCategory && main.SelectedCategoryItemList.Last().IsEditMode);
            AppSession.TapRow(main.SelectedCategoryItemList.Last());
            AppSession.Until(() => main.UserCategoryItemList.Count == 7);
            Assert.Equal("news_sports", main.NoSelectedCategoryItemList.First().Category);

            AppSession.TapButton("排序");
            // 排序 turns reorder mode on and edit mode off; Back then ends reorder mode but keeps
            // the manager open.
            AppSession.Until(() => main.CurrentCategoryListReorderMode == ListViewReorderMode.Enabled && !main.IsEnabledEditCategory);
            HardwareButtons.PressBack();
            Assert.True(main.IsShowSelectCategory);
            Assert.Equal(ListViewReorderMode.Disabled, main.CurrentCategoryListReorderMode);
            // After Back ended the mode, one tap turns a mode on again.
            AppSession.TapButton("编辑");
            AppSession.Until(() => main.IsEnabledEditCategory);
            // The first Back ends edit mode and the second closes the manager, which saves the
            // list without news_sports.
            HardwareButtons.PressBack();
            HardwareButtons.PressBack();
            AppSession.Until(() => !main.IsShowSelectCategory && !File.ReadAllText(saved).Contains("news_sports"));

            AppSession.TapButton("频道");
            // Tapping a selected channel closes the manager and moves the pivot to that channel,
            // index 2 for news_society.
            AppSession.TapRow(main.SelectedCategoryItemList.Single(c => c.CurrentCategoryItem.Category == "news_society"));
            AppSession.Until(() => main.PivotSelectedIndex == 2 && !main.IsShowSelectCategory);
            AppSession.Channel(0);
        }

        [Fact]
        public void A7_ThemeToggleSavesAndSwitchesTheFrame()
        {
            var main = AppSession.Home();
            var toggle = main.CommandSetCustomTheme;
            // Works from either starting theme: anything other than Light counts as dark, and the
            // expected label and glyph are chosen from that start.
            var dark = CommonAppSettings.Instance.CurrentTheme != ElementTheme.Light;
            Assert.Equal(dark ? "夜间模式" : "日间模式", toggle.Resource.Label);

            AppSession.TapButton(toggle.Resource.Label);
            var next = dark ? ElementTheme.Light : ElementTheme.Dark;
            AppSession.Until(() => CommonAppSettings.Instance.CurrentTheme == next);
            Assert.Equal(next, main.CurrentTheme);
            Assert.Equal(next, AppSession.Frame.RequestedTheme);
            Assert.Equal(dark ? "日间模式" : "夜间模式", toggle.Resource.Label);
            Assert.Equal(dark ? "\uF185" : "\uF186", ((FontIcon)toggle.Resource.Icon).Glyph);

            // A second tap returns to the starting theme and label.
            AppSession.TapButton(toggle.Resource.Label);
            AppSession.Until(() => CommonAppSettings.Instance.CurrentTheme == (dark ? ElementTheme.Dark : ElementTheme.Light));
            Assert.Equal(dark ? "夜间模式" : "日间模式", toggle.Resource.Label);
        }

        [Fact]
        public void A8_NavigationShowsSettingsAboutSearchAndTheUserCentre()
        {
            var main = AppSession.Home();
            // Taps the button, waits for the page of type TPage, then presses Back and expects the
            // main page again.
            void Shows<TPage>(string button)
            {
                AppSession.TapButton(button);
                AppSession.Until(() => AppSession.Frame.Content is TPage);
                HardwareButtons.PressBack();
                Assert.IsType<MainPage>(AppSession.Frame.Content);
            }

            Shows<SettingsPage>("设置");
            Shows<AboutPage>("关于");
            Shows<SearchPage>("搜索");
            // An empty SessionID leads to the login page and a non-empty one to the profile page;
            // the id is emptied again in finally.
            AppSettings.Instance.SessionID = "";
            Shows<UserLoginPage>("用户中心");
            AppSettings.Instance.SessionID = "a8-session";
            try
            {
                Shows<UserProfilePage>("用户中心");
            }
            finally
            {
                AppSettings.Instance.SessionID = "";
            }
        }

        [Fact]
        public void A9_ReviewLaunchesTheStore()
        {
            var main = AppSession.Home();
            var mark = Output.Mark();
            AppSession.TapButton("评价");
            // The review button must launch the store's review URI with the package family name.
            AppSession.Until(() => Output.Since(mark).Contains("launch: ms-windows-store:REVIEW?PFN=YOUR_PACKAGE_FAMILY_NAME"));
        }

        [Fact]
        public void A10_TwoBackPressesWithinTwoSecondsLeaveTheApp()
        {
            AppSession.Home();
            var mark = Output.Mark();
            // The first Back only prints the exit prompt and keeps the app running; a second press
            // right after it ends the app.
            HardwareButtons.PressBack();
            Assert.Contains("再按一次返回键退出程序", Output.Since(mark));
            Assert.True(AppSession.IsRunning);

            HardwareButtons.PressBack();
            AppSession.Until(() => !AppSession.IsRunning);
        }
    }
}
