/*
 * Drives the running app through the article page, its image viewer, comments, article actions,
 * sharing, the browser and a subscription link, and checks both the view models and what the test
 * server recorded. Tests reach an article through Article, which picks a row of a channel on the
 * main page, and Open, which taps that row and waits for the page's content. All screen work goes
 * through AppSession, so it runs on the app's UI thread. The app and its settings are shared by
 * every test, so a test that signs in resets the session to empty in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.Views;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs A11 to A19: the article page and comments.</summary>
    public class ArticleTests
    {
        private static DtoArticleListItem Article(int index, string category = "")
        {
            // Home first, so the search starts from MainPage with no other page left on the frame.
            var main = AppSession.Home();
            // First throws when no channel has this category key, which fails the test at once
            // instead of timing out.
            var channel = main.UserCategoryItemList.First(c => c.CurrentCategoryItem.Category == category);
            AppSession.Channel(main.UserCategoryItemList.IndexOf(channel));
            // Rows arrive asynchronously, so this waits for more than index of them; index 6 waits
            // for at least seven.
            AppSession.Until(() => channel.ArticleItemList.Count > index);
            return channel.ArticleItemList[index];
        }

        /// <summary>Opens the article from the main page with a tap on its row in its channel.</summary>
        private static ArticleDetailPage_Model Open(DtoArticleListItem article)
        {
            var main = AppSession.Home();
            // The channel is found again by which list holds this very item, so the argument must
            // be an item taken from the main page's lists, as Article returns.
            AppSession.Channel(main.UserCategoryItemList.IndexOf(main.UserCategoryItemList.First(c => c.ArticleItemList.Contains(article))));
            // TapRow matches the element whose own DataContext is this item, so the tap lands on
            // the article's row and not on something inside it.
            AppSession.TapRow(article);
            // A non-null ArticleContent marks the moment the detail page has built the article's
            // HTML.
            AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.ArticleContent != null);
            return AppSession.Model<ArticleDetailPage_Model>();
        }

        private static WebView Page(string name)
        {
            // Looks the name up on whatever page the frame shows now, so it only finds the web
            // view while the article page is current.
            return AppSession.Named<WebView>(name);
        }

        /// <summary>A swipe to the comment page's new comments.</summary>
        private static void NewCommentsTab()
        {
            var pivot = AppSession.Named<Pivot>("pivotComments");
            // Index 1 is the new-comments tab, and setting it on the UI thread is the same as a
            // swipe.
            AppSession.Ui(() => pivot.SelectedIndex = 1);
        }

        private static void SignIn(string session)
        {
            // The setting is written first, then the API service is told to set its cookies, so
            // the next requests carry this session; an empty session makes the app behave as
            // signed out, as A14 and A16 show.
            AppSettings.Instance.SessionID = session;
            ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
        }

        [Fact]
        public void A11_ReadAnArticleFromTheServerOrBuiltLocally()
        {
            var article = Article(0);
            var vm = Open(article);
            Assert.Contains(article.Abstract, vm.ArticleContent);
            // The web view is handed the same string the view model built, so the two must match
            // exactly.
            Assert.Equal(vm.ArticleContent, Page("webViewMain").Html);
            Assert.Equal($"赞({article.DiggCount})", vm.CommandDigg.Resource);
            Assert.Equal($"评论({article.CommentCount})", vm.CommandNavToComments.Resource);
            Assert.Equal("收藏", vm.CommandRepin.Resource);
            var image = $"http://img.example/large/{article.GroupId}-1.png";
            Assert.Equal(image, vm.ImageItemList.Single().Url);

            // The article script reports an image tap as "img:" plus the image's URL, which opens
            // the viewer at that image's index.
            Page("webViewMain").NotifyFromScript("img:" + image);
            Assert.True(vm.IsShowImages);
            Assert.Equal(0, AppSession.Named<FlipView>("flipViewImages").SelectedIndex);
            // Back closes the image viewer first and stays on the article page instead of leaving
            // it.
            HardwareButtons.PressBack();
            Assert.False(vm.IsShowImages);
            Assert.IsType<ArticleDetailPage>(AppSession.Frame.Content);

            // An essay_joke item is shown from the list item's own Content, with no article item
            // loaded from the server.
            var joke = Open(Article(0, "essay_joke"));
            Assert.Contains(joke.CurrentArticleListItem.Content, joke.ArticleContent);
            Assert.Null(joke.CurrentArticleItem);
        }

        [Fact]
        public void A12_SaveAnImageToThePicturesFolder()
        {
            var vm = Open(Article(1));
            var pictures = KnownFolders.PicturesLibrary.Path;
            // All files are counted before the save, so the check below also catches a file saved
            // under another extension.
            var before = Directory.GetFiles(pictures).Length;
            // The mark is taken before the save so that only messages shown afterwards are read.
            var mark = Output.Mark();

            Page("webViewMain").NotifyFromScript("img:" + vm.ImageItemList.Single().Url);
            AppSession.TapButton("保存");
            AppSession.Until(() => Output.Since(mark).Contains("保存成功"));
            // The newest .jpg by creation time is taken as the saved file.
            var saved = Directory.GetFiles(pictures, "*.jpg").OrderBy(File.GetCreationTimeUtc).Last();
            Assert.Equal(before + 1, Directory.GetFiles(pictures).Length);
            // The saved bytes must equal exactly what the image host served.
            Assert.Equal(StubServer.ImageHost.Png, File.ReadAllBytes(saved));
        }

        [Fact]
        public async Task A13_HotAndNewCommentsArePaged()
        {
            var article = Article(0);
            var vm = Open(article);
            // "swipe:left" from the article script opens the comments panel on the article page
            // itself.
            Page("webViewMain").NotifyFromScript("swipe:left");
            AppSession.Until(() => vm.HotCommentItemList.Count == 20 && AppSession.OnScreen(e => e.DataContext == vm.HotCommentItemList[0]) != null);
            // The expected hot order is the server's comments sorted by digg_count, highest first,
            // of which the page must show the first 20.
            var hot = StubServer.IsubHost.Comments(article.GroupId).OrderByDescending(c => int.Parse((string)c["digg_count"])).Select(c => (string)c["id"]).ToList();
            Assert.Equal(hot.Take(20), vm.HotCommentItemList.Select(c => c.Id));
            // Back closes the comments panel and keeps the article page, as it does for the image
            // viewer.
            HardwareButtons.PressBack();
            Assert.False(vm.IsShowComments);
            Assert.IsType<ArticleDetailPage>(AppSession.Frame.Content);

            // The button is found by the label the view model gives it, such as 评论(25).
            AppSession.TapButton(vm.CommandNavToComments.Resource);
            AppSession.Until(() => AppSession.Frame.Content is CommentPage);
            var comments = AppSession.Model<CommentPage_Model>();
            // Same, not Equal: the comment page must get the very list item the article page was
            // opened with.
            Assert.Same(article, comments.CurrentArticleListItem);
            NewCommentsTab();
            AppSession.Until(() => comments.NewCommentItemList.Count == 20);
            // The load runs on the UI thread because the collection is bound to the screen; this
            // second page brings the article's 25 new comments from 20 to 25.
            await AppSession.UiAsync(() => comments.NewCommentItemList.LoadMoreItemsAsync(20).AsTask());
            Assert.Equal(25, comments.NewCommentItemList.Count);
            // New comments come newest first, so the first is later than the twenty-fifth.
            Assert.True(comments.NewCommentItemList[0].CreateTime > comments.NewCommentItemList[24].CreateTime);
            var mark = Output.Mark();
            // A load after the last page adds nothing, turns HasMoreItems off and shows 没有更多数据了.
            await AppSession.UiAsync(() => comments.NewCommentItemList.LoadMoreItemsAsync(20).AsTask());
            Assert.False(comments.NewCommentItemList.HasMoreItems);
            Assert.Contains("没有更多数据了", Output.Since(mark));
        }

        [Fact]
        public void A14_PostingACommentNeedsSignInAndPutsItOnTop()
        {
            var article = Article(1);
            SignIn("");
            Open(article);
            // Signed out, the comment button leads to the login page instead of the comment
            // dialog.
            AppSession.TapButton("评论");
            AppSession.Until(() => AppSession.Frame.Content is UserLoginPage);

            SignIn("a14-session");
            try
            {
                var vm = Open(article);
                // The article page's own new-comment list shows the article's two comments before
                // a comment is posted.
                AppSession.Until(() => vm.NewCommentItemList?.Count == 2);
                AppSession.TapButton("评论");
                ContentDialog dialog = null;
                AppSession.Until(() => (dialog = ContentDialog.Showing) != null);
                AppSession.Ui(() => ((TextBox)dialog.Content).Text = "写得真好");
                dialog.Choose("确定");
                // The new comment is put at the top of the list, so its text and its server id are
                // read from index 0.
                AppSession.Until(() => vm.NewCommentItemList.Count == 3);
                Assert.Equal("写得真好", vm.NewCommentItemList[0].Text);
                var posted = StubServer.IsubHost.Comments(article.GroupId).Last();
                Assert.Equal((string)posted["id"], vm.NewCommentItemList[0].CommentId);
                // The name is the one the server gives the signed-in user.
                Assert.Equal("头条读者", vm.NewCommentItemList[0].UserName);

                // Its next opening (here from a search) counts the new comment.
                AppSession.Home();
                AppSession.TapButton("搜索");
                AppSession.Until(() => AppSession.Model<SearchPage_Model>() != null);
                AppSession.Ui(() => AppSession.Named<TextBox>("txtSearch").Text = article.Title);
                AppSession.TapButton("搜索");
                AppSession.Until(() => AppSession.Model<SearchPage_Model>().ArticleItemList.Count > 0);
                AppSession.TapRow(AppSession.Model<SearchPage_Model>().ArticleItemList.First());
                // Opening the article again, here from a search result, must read the new count
                // from the server, so the label becomes 评论(3).
                AppSession.Until(() => AppSession.Model<ArticleDetailPage_Model>()?.CommandNavToComments.Resource == "评论(3)");
            }
            finally
            {
                SignIn("");
            }
        }

        [Fact]
        public void A15_DiggACommentAddsOne()
        {
            var article = Article(2);
            var vm = Open(article);
            AppSession.TapButton(vm.CommandNavToComments.Resource);
            // Article 2 has two hot comments on the comment page, and the wait covers their
            // loading.
            AppSession.Until(() => AppSession.Model<CommentPage_Model>()?.HotCommentItemList.Count == 2);
            var comment = AppSession.Model<CommentPage_Model>().HotCommentItemList[0];
            var before = int.Parse(comment.DiggCount);
            var mark = Output.Mark();

            // On the comment page a tap on a comment's row diggs it.
            AppSession.TapRow(comment);
            // DiggCount is a string, so a count of "7" must become "8".
            AppSession.Until(() => comment.DiggCount == (before + 1).ToString());
            Assert.Contains("点赞成功", Output.Since(mark));
            // The server's stored digg_count for that comment id must have gone up by one as well.
            Assert.Equal((before + 1).ToString(), (string)StubServer.IsubHost.Comments(article.GroupId).Single(c => (string)c["id"] == comment.Id)["digg_count"]);
        }

        [Fact]
        public void A16_DiggBuryFavouriteAndDislike()
        {
            var article = Article(3);
            var diggs = int.Parse(article.DiggCount);
            var vm = Open(article);
            Assert.True(vm.IsEnabledCommandDigg);
            AppSession.Ui(() => vm.CommandDigg.Execute(null));
            // Once digg succeeds, both digg and bury are turned off, so an article can be dug or
            // buried only once.
            AppSession.Until(() => !vm.IsEnabledCommandDigg && !vm.IsEnabledCommandBury);
            Assert.Equal($"赞({diggs + 1})", vm.CommandDigg.Resource);
            // The server counts actions per kind and GroupId, so exactly one digg was sent.
            Assert.Equal(1, StubServer.IsubHost.ArticleActions["digg:" + article.GroupId]);

            var other = Open(Article(4));
            AppSession.Ui(() => other.CommandBury.Execute(null));
            AppSession.Until(() => !other.IsEnabledCommandBury);
            // The bury label is built from the list item's BuryCount, so it tracks the count the
            // item holds.
            Assert.Equal($"踩({other.CurrentArticleListItem.BuryCount})", other.CommandBury.Resource);
            Assert.Equal(1, StubServer.IsubHost.ArticleActions["bury:" + other.CurrentArticleListItem.GroupId]);

            var mark = Output.Mark();
            AppSession.Ui(() => other.CommandDislike.Execute(null));
            // Dislike gives no state to check on the page, only the 标记成功 message.
            AppSession.Until(() => Output.Since(mark).Contains("标记成功"));

            SignIn("");
            // Favouriting signed out also leads to the login page.
            AppSession.Ui(() => other.CommandRepin.Execute(null));
            AppSession.Until(() => AppSession.Frame.Content is UserLoginPage);
            SignIn("a16-session");
            try
            {
                // The article is opened again after sign-in so that the page uses the new session.
                vm = Open(article);
                AppSession.Ui(() => vm.CommandRepin.Execute(null));
                // Repin toggles: the first call favourites and relabels the command 取消收藏, and the
                // server stores the GroupId under the session.
                AppSession.Until(() => vm.IsRepin && vm.CommandRepin.Resource == "取消收藏");
                Assert.Contains(article.GroupId, StubServer.IsubHost.Repins["a16-session"]);
                // The second call removes the favourite and restores the 收藏 label.
                AppSession.Ui(() => vm.CommandRepin.Execute(null));
                AppSession.Until(() => !vm.IsRepin && vm.CommandRepin.Resource == "收藏");
                Assert.DoesNotContain(article.GroupId, StubServer.IsubHost.Repins["a16-session"]);
            }
            finally
            {
                SignIn("");
            }
        }

        [Fact]
        public void A17_ShareThroughThePanelTheSystemAndTheSdks()
        {
            var article = Article(5);
            var vm = Open(article);
            // CommandShowSharePanel opens the share panel and closes it on the next call.
            AppSession.Ui(() => vm.CommandShowSharePanel.Execute(null));
            AppSession.Until(() => vm.IsShowSharePanel);
            AppSession.Ui(() => vm.CommandShowSharePanel.Execute(null));
            AppSession.Until(() => !vm.IsShowSharePanel);
            AppSession.TapButton("分享");
            AppSession.Until(() => vm.IsShowSharePanel);
            // Back closes the share panel and keeps the article page.
            HardwareButtons.PressBack();
            Assert.False(vm.IsShowSharePanel);
            Assert.IsType<ArticleDetailPage>(AppSession.Frame.Content);

            var mark = Output.Mark();
            // The system share and the three share commands run one after another, and their lines
            // are collected after a single mark.
            AppSession.Ui(() => vm.CommandShare.Execute(null));
            // The argument "2" given to this command shows up as scene 2 in its line below.
            AppSession.Ui(() => vm.CommandShareByWeixin.Execute("2"));
            AppSession.Ui(() => vm.CommandShareByQQ.Execute(null));
            AppSession.Ui(() => vm.CommandShareByWeibo.Execute(null));
            AppSession.Until(() => new[] { "share: ", "share wechat", "share qq", "share weibo" }.All(Output.Since(mark).Contains));
            var shared = Output.Since(mark);
            // The system share uses fixed wording with the title, while the next two SDK lines
            // carry the abstract and the last one its own wording.
            Assert.Contains($"share: 今日头条WP：{article.Title} | 分享来自今日头条WP的文章 | {article.ShareUrl}", shared);
            Assert.Contains($"share wechat scene 2: {article.Title} | {article.Abstract} | {article.ShareUrl}", shared);
            Assert.Contains($"share qq: {article.Title} | {article.Abstract} | {article.ShareUrl}", shared);
            Assert.Contains($"share weibo: {article.Title} | 分享来自#今日头条WP#的文章：《{article.Title}》 | {article.ShareUrl}", shared);
        }

        [Fact]
        public void A18_OpenInTheBrowser()
        {
            var article = Article(6);
            // The mark comes before Open, so any launch line written from then on counts.
            var mark = Output.Mark();
            var vm = Open(article);
            AppSession.Ui(() => vm.CommandNavBySystemWebBrowser.Execute(null));
            AppSession.Until(() => Output.Since(mark).Contains("launch: " + article.ShareUrl));
        }

        [Fact]
        public void A19_SubscribeToAMediaAccountFromTheArticle()
        {
            var article = Article(1);
            SignIn("");
            Open(article);
            // The link is read from the article's HTML, as the page's script would send it.
            var link = Link("media_account");
            Assert.Equal("bytedance://media_account/?media_id=4401&from=article", link);
            Page("webViewMain").NotifyFromScript(link);
            // Signed out, confirming the subscription prompt leads to the login page.
            AppSession.Answer("确定");
            AppSession.Until(() => AppSession.Frame.Content is UserLoginPage);

            SignIn("a19-session");
            try
            {
                Open(article);
                var mark = Output.Mark();
                Page("webViewMain").NotifyFromScript(link);
                // Cancelling the prompt must send nothing: the session has either no entry on the
                // server or one without 4401.
                AppSession.Answer("取消");
                Assert.False(StubServer.IsubHost.Subscriptions.TryGetValue("a19-session", out var subscribed) && subscribed.Contains("4401"));
                Page("webViewMain").NotifyFromScript(link);
                AppSession.Answer("确定");
                AppSession.Until(() => Output.Since(mark).Contains("订阅成功"));
                // The confirm prompt's text 确认要订阅吗 must have been shown before the subscription
                // went through.
                Assert.Contains("确认要订阅吗", Output.Since(mark));
                Assert.Contains("4401", StubServer.IsubHost.Subscriptions["a19-session"]);
            }
            finally
            {
                SignIn("");
            }
        }

        /// <summary>The message the article template's script sends for a tap on the article's link of this kind.</summary>
        internal static string Link(string kind)
        {
            // The capture stops at the closing quote; when no such link exists, Groups[1].Value is
            // an empty string.
            var href = Regex.Match(Page("webViewMain").Html, "href=\"(bytedance://" + kind + "/[^\"]*)\"").Groups[1].Value;
            // The HTML escapes ampersands, so "media_id=4401&amp;from=article" becomes
            // "media_id=4401&from=article".
            return System.Net.WebUtility.HtmlDecode(href);
        }

    }
}
