/*
 * Command handlers for the article detail page: upvote and downvote, toggling the favourite,
 * marking as disliked, showing the share panel, opening comments and starting the system share.
 * Each handler first awaits TaskExHelper.Yield, then, for server actions, calls ApiService with
 * CurrentArticleListItem.GroupId. Only on success does it update the item's string-typed counters
 * and flags, the command labels and the enable flags bound to the view, and show a toast.
 * Favouriting requires a session ID and opens the login page without one. The panel flags
 * IsShowSharePanel, IsShowImages and IsShowComments are shared, and the share handlers reset them
 * so other panels close.
 */
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using System;

using System.Threading.Tasks;

using System.Reactive.Linq;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Reactive;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI;
using MVVMSidekick.Services;
using MVVMSidekick.Utilities;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;
using System.Runtime.Serialization;
using System.Reactive;
using MVVMSidekick.Commands;
using Windows.UI.Popups;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    /// <summary>
    /// ArticleDetailPage的ViewModel
    /// </summary>
    public partial class ArticleDetailPage_Model: ViewModelBase<ArticleDetailPage_Model>
    {
        private async Task ExecuteDiggAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            DtoActionResultItem result = await ServiceLocator.Instance.Resolve<ApiService>().DiggArticle(CurrentArticleListItem.GroupId);
            if (result.IsSuccess())
            {
                // DiggCount is stored as a string, so it is parsed, incremented and written back.
                // For example, "12" becomes "13", and the new count appears in both the toast and
                // the button label.
                CurrentArticleListItem.DiggCount = (int.Parse(CurrentArticleListItem.DiggCount) + 1).ToString();
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", string.Format("成功！已被顶了{0}次", CurrentArticleListItem.DiggCount), null, null);
                CurrentArticleListItem.UserDigg = "1";
                CommandDigg.Resource = $"赞({CurrentArticleListItem.DiggCount})";
                // Both vote buttons are disabled after either vote succeeds, so the user can vote
                // only once per article. On a failed result nothing changes, no toast appears and
                // the buttons stay enabled.
                IsEnabledCommandDigg = false;
                IsEnabledCommandBury = false;
            }
        }

        private async Task ExecuteBuryAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            DtoActionResultItem result = await ServiceLocator.Instance.Resolve<ApiService>().BuryArticle(CurrentArticleListItem.GroupId);
            if (result.IsSuccess())
            {
                // This mirrors the upvote path for BuryCount, so "4" becomes "4"+1 = "5" in the
                // label "踩(5)".
                CurrentArticleListItem.BuryCount = (int.Parse(CurrentArticleListItem.BuryCount) + 1).ToString();
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", string.Format("成功！已被踩了{0}次", CurrentArticleListItem.BuryCount), null, null);
                CurrentArticleListItem.UserBury = "1";
                CommandBury.Resource = $"踩({CurrentArticleListItem.BuryCount})";
                IsEnabledCommandDigg = false;
                IsEnabledCommandBury = false;
            }
        }

        private async Task ExecuteRepinAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // A null or empty SessionID means no login. The login page is shown and the method
            // returns, so the favourite action is not retried after login.
            if (string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.SessionID))
            {
                await StageManager.DefaultStage.Show<UserLoginPage_Model>(new UserLoginPage_Model());
                return;
            }

            // A UserRepin value of "1" means the article is already a favourite. Any other value,
            // including null or empty, takes the add path.
            if (CurrentArticleListItem.UserRepin != "1")
            {
                DtoActionResultItem result = await ServiceLocator.Instance.Resolve<ApiService>().RepinArticle(CurrentArticleListItem.GroupId);
                if (result.IsSuccess())
                {
                    ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "收藏成功!", null, null);
                    CurrentArticleListItem.UserRepin = "1";
                    CommandRepin.Resource = "取消收藏";
                    IsRepin = true;
                }
                else
                {
                    ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "收藏失败!请稍后重试", null, null);
                }
            }
            else
            {
                DtoActionResultItem result = await ServiceLocator.Instance.Resolve<ApiService>().UnRepinArticle(CurrentArticleListItem.GroupId);
                if (result.IsSuccess())
                {
                    ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "已取消收藏!", null, null);
                    // Clearing the flag to an empty string makes the check above treat the article
                    // as not favourited on the next tap.
                    CurrentArticleListItem.UserRepin = "";
                    CommandRepin.Resource = "收藏";
                    IsRepin = false;
                }
                else
                {
                    ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "取消收藏失败!请稍后重试", null, null);
                }
            }
        }

        private async Task ExecuteDislikeAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // Only success gives feedback. A failed dislike is silent and changes no state.
            DtoActionResultItem result = await ServiceLocator.Instance.Resolve<ApiService>().DislikeArticle(CurrentArticleListItem.GroupId);
            if (result.IsSuccess())
            {
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "标记成功！将减少此类内容", null, null);
            }
        }

        private async Task ExecuteShowSharePanelAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // The share panel toggles. Images and comments are hidden in either case, so at most
            // the share panel stays open.
            IsShowSharePanel = !IsShowSharePanel;
            IsShowImages = false;
            IsShowComments = false;
        }

        /// <summary>
        /// 跳转到评论页面
        /// </summary>
        private async Task ExecuteNavToCommentsAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // The current article item is handed to the comment page model so it can load that
            // article's comments.
            await StageManager.DefaultStage.Show(new CommentPage_Model(CurrentArticleListItem));
        }

        private async Task ExecuteShareAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // The share panel is closed before the platform's share UI opens, so it is not left
            // showing when the user returns.
            IsShowSharePanel = false;
            DataTransferManager.ShowShareUI();
        }
    }
}
