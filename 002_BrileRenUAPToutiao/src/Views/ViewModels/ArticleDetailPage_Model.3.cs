/*
 * Loads the article detail page's content and its hot and new comment pages, and sets the state of
 * the collect, digg, bury and comment commands. Hot and new comments each keep their own page
 * index: a request asks for the next page, and the index advances only when that page holds items.
 * HandleView first sets command labels and enabled flags from CurrentArticleListItem, then runs
 * LoadArticleDetail through ExecuteTask. LoadArticleDetail either builds the content locally from
 * the list item or fetches it from the API, and both HandleView and LoadArticleDetail call
 * RegisterForShare.
 */
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MVVMSidekick.Services;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {
        /// <summary>
        /// Requests the page after CurrentHotCommentPageIndex; with the index at 0 it asks for page
        /// 1, and the index becomes 1 only if that page had items, so a failed or empty request
        /// asks for the same page next time.
        /// </summary>
        async Task<IEnumerable<CommentItem>> LoadHotCommentsCore()
        {
            var list = new List<DtoCommentItem>();
            await ExecuteTask(async () =>
                      {
                          var res = await ServiceLocator.Instance.Resolve<ApiService>().GetHotCommentList(CurrentArticleListItem.GroupId, CurrentHotCommentPageIndex + 1);
                          if (res != null && res.IsSuccess())
                          {
                              if (res.Data.Any())
                              {
                                  foreach (var d in res.Data.ToList())
                                  {
                                      list.Add(d);
                                  }
                                  CurrentHotCommentPageIndex++;
                              }
                              else
                              {
                                  // An empty page shows a toast and leaves the page index
                                  // unchanged.
                                  ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                              }
                          }
                      }, true);
            // Conversion runs after ExecuteTask completes, so a failed or empty request returns an
            // empty list.
            var newList = new List<CommentItem>();
            foreach (var d in list)
            {
                newList.Add(d.ToBindableItem());
            }
            return newList;
        }
        /// <summary>
        /// Same flow as LoadHotCommentsCore, but with CurrentNewCommentPageIndex, so the two
        /// comment lists page independently.
        /// </summary>
        async Task<IEnumerable<CommentItem>> LoadNewCommentsCore()
        {
            var list = new List<DtoCommentItem>();
            await ExecuteTask(async () =>
            {
                var res = await ServiceLocator.Instance.Resolve<ApiService>().GetNewCommentList(CurrentArticleListItem.GroupId, CurrentNewCommentPageIndex + 1);
                if (res != null && res.IsSuccess())
                {
                    if (res.Data.Any())
                    {
                        foreach (var d in res.Data.ToList())
                        {
                            list.Add(d);
                        }
                        CurrentNewCommentPageIndex++;
                    }
                    else
                    {
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                    }
                }
            }, true);
            var newList = new List<CommentItem>();
            foreach (var d in list)
            {
                newList.Add(d.ToBindableItem());
            }
            return newList;
        }

        async Task LoadArticleDetail()
        {
            // Loading is skipped once CurrentArticleItem is set, so a later call only re-registers
            // sharing.
            if (CurrentArticleItem == null)
            {
                // When CellType is "3" the content is built from the list item with no network
                // call, and CurrentArticleItem stays null.
                if (CurrentArticleListItem.CellType == "3")
                {
                    if (CurrentArticleListItem.Label == "段子" || CurrentArticleListItem.Label == "语录")
                    {
                        ArticleContent = await ContentHelper.ConvertToString(ContentHelper.ConvertTextToContent(CurrentArticleListItem));
                    }
                    else
                    {
                        ArticleContent = await ContentHelper.ConvertToString(ContentHelper.ConvertImageTextToContent(CurrentArticleListItem));
                        var item = CurrentArticleListItem.LargeImage.ToBindableItem();
                        // The first URL in UrlList becomes the display Url, so UrlList must hold
                        // at least one entry or indexing throws.
                        item.Url = item.UrlList[0].Url;
                        ImageItemList.Add(item);
                    }
                }
                else
                {
                    var res = await ServiceLocator.Instance.Resolve<ApiService>().GetArticleDetail(CurrentArticleListItem.GroupId);
                    // On a null or unsuccessful response nothing is set, and CurrentArticleItem
                    // stays null.
                    if (res != null && res.IsSuccess())
                    {
                        CurrentArticleItem = res.Data.ToBindableItem();
                        ArticleContent = await ContentHelper.ConvertToString(CurrentArticleItem.Content);
                        foreach (var item in CurrentArticleItem.ThumbImage)
                        {
                            ImageItemList.Add(item);
                        }
                    }
                }
            }
            RegisterForShare();
        }
        public async Task HandleView(IView view)
        {
            RegisterForShare();
            // The label and IsRepin are set together so the command text matches the collected
            // state.
            if (CurrentArticleListItem.UserRepin == "1")
            {
                CommandRepin.Resource = "取消收藏";
                IsRepin = true;
            }
            else
            {
                CommandRepin.Resource = "收藏";
                IsRepin = false;
            }
            // Digg and bury are enabled only when both flags are "0" or both are null; any other
            // combination disables both commands.
            if ((CurrentArticleListItem.UserBury == "0" && CurrentArticleListItem.UserDigg == "0") ||
                (CurrentArticleListItem.UserBury == null && CurrentArticleListItem.UserDigg == null))
            {
                IsEnabledCommandBury = IsEnabledCommandDigg = true;
            }
            else
            {
                IsEnabledCommandBury = IsEnabledCommandDigg = false;
            }
            // Labels embed the counts from the list item, not from the fetched detail.
            CommandDigg.Resource = $"赞({CurrentArticleListItem.DiggCount})";
            CommandBury.Resource = $"踩({CurrentArticleListItem.BuryCount})";
            CommandNavToComments.Resource = $"评论({CurrentArticleListItem.CommentCount})";

            // The detail load runs last, so the command state is already set before the content
            // arrives.
            await ExecuteTask(LoadArticleDetail, true);
        }
    }
}
