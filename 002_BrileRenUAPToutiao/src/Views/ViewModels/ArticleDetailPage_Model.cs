/*
 * Implements part of the article detail page's view model: sharing the current article through the
 * Windows share contract, wrappers for loading hot and new comments, and the page-load hook.
 * RegisterForShare must run before a share request can be answered. ShareLinkHandler then builds
 * the shared title, description and link from CurrentArticleListItem, falling back to
 * CurrentArticleItem for the link.
 */
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.ApplicationModel.DataTransfer;
using MVVMSidekick.EventRouting;
using Windows.Phone.UI.Input;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    public partial class ArticleDetailPage_Model
        : ViewModelBase<ArticleDetailPage_Model>
    {
        #region Share

        private void RegisterForShare()
        {
            DataTransferManager dataTransferManager = DataTransferManager.GetForCurrentView();
            // Each call adds another subscription to the current view's DataRequested event.
            dataTransferManager.DataRequested += ShareLinkHandler;
        }
        private void ShareLinkHandler(DataTransferManager sender, DataRequestedEventArgs e)
        {
            DataRequest request = e.Request;
            // Untitled articles get a title built from their content, cut to 40 characters: a
            // 100-character body yields its first 40 characters plus "...". A 10-character body is
            // used whole, still followed by "...".
            if (string.IsNullOrEmpty(CurrentArticleListItem.Title))
            {
                request.Data.Properties.Title = string.Format("今日头条WP：{0}...", CurrentArticleListItem.Content.Length > 40 ? CurrentArticleListItem.Content.Substring(0, 40) : CurrentArticleListItem.Content);
            }
            else
            {
                request.Data.Properties.Title = string.Format("今日头条WP：{0}", CurrentArticleListItem.Title);
            }
            request.Data.Properties.Description = "分享来自今日头条WP的文章";
            // The list item's share URL takes priority over the article's own URL.
            if (!string.IsNullOrEmpty(CurrentArticleListItem.ShareUrl))
            {
                request.Data.SetWebLink(new Uri(CurrentArticleListItem.ShareUrl));
            }
            else if (!string.IsNullOrEmpty(CurrentArticleItem.ShareUrl))
            {
                // If the list item has no share URL, the link comes from CurrentArticleItem
                // instead; without either, the article is shared without a link.
                request.Data.SetWebLink(new Uri(CurrentArticleItem.ShareUrl));
            }
        }
        #endregion

        //评论
        #region Comments

        private async Task<IEnumerable<CommentItem>> GetHotItemsAsync()
        {
            // Only forwards to LoadHotCommentsCore and awaits its result.
            return await LoadHotCommentsCore();
        }
        private async Task<IEnumerable<CommentItem>> GetNewItemsAsync()
        {
            return await LoadNewCommentsCore();
        }
        #endregion

        /// <summary>
        /// Loads the article for the view (HandleView) each time the view loads.
        /// </summary>
        protected override async Task OnBindedViewLoad(IView view)
        {
            // HandleView is awaited first, so the base load logic runs only after it completes.
            await HandleView(view);
            await base.OnBindedViewLoad(view);
        }

    }
}
