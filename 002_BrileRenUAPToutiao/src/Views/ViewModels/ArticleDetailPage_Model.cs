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
using BrileRen.UAP.Toutiao.Utils;
using Windows.ApplicationModel.DataTransfer;
using MVVMSidekick.EventRouting;
using Windows.Phone.UI.Input;
using BrileRen.UAP.Toutiao.Services.NavigationServices;
using BrileRen.UAP.Toutiao.Services.WebAPIServices;
using BrileRen.UAP.Toutiao.Services.DataServices;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    public partial class ArticleDetailPage_Model
        : ViewModelBase<ArticleDetailPage_Model>
    {
        #region Share

        private void RegisterForShare()
        {
            DataTransferManager dataTransferManager = DataTransferManager.GetForCurrentView();
            // The handler is attached to the share manager of the current view. Its DataRequested
            // event fires when the system share panel asks for content.
            dataTransferManager.DataRequested += ShareLinkHandler;
        }
        private void ShareLinkHandler(DataTransferManager sender, DataRequestedEventArgs e)
        {
            DataRequest request = e.Request;
            if (string.IsNullOrEmpty(CurrentArticleListItem.Title))
            {
                // Without a title, the share title falls back to the content, cut to its first 40
                // characters; a 100-character body gives 40 characters plus "...". The "..." is
                // added even when the body is shorter than 40 characters.
                request.Data.Properties.Title = string.Format("今日头条WP：{0}...", CurrentArticleListItem.Content.Length > 40 ? CurrentArticleListItem.Content.Substring(0, 40) : CurrentArticleListItem.Content);
            }
            else
            {
                request.Data.Properties.Title = string.Format("今日头条WP：{0}", CurrentArticleListItem.Title);
            }
            request.Data.Properties.Description = "分享来自今日头条WP的文章";
            if (!string.IsNullOrEmpty(CurrentArticleListItem.ShareUrl))
            {
                request.Data.SetWebLink(new Uri(CurrentArticleListItem.ShareUrl));
            }
            else
            {
                // If the list item has no share URL, the link comes from CurrentArticleItem
                // instead. That URL must then be a valid absolute URI, or the Uri constructor
                // throws inside the share request.
                request.Data.SetWebLink(new Uri(CurrentArticleItem.ShareUrl));
            }
        }
        #endregion
        #region CommandShare

        public CommandModel<ReactiveCommand, string> CommandShare
        {
            get { return _CommandShareLocator(this).Value; }
            set { _CommandShareLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        public CommandModel<ReactiveCommand, string> CommandShareByWeixin
        {
            get { return _CommandShareByWeixinLocator(this).Value; }
            set { _CommandShareByWeixinLocator(this).SetValueAndTryNotify(value); }
        }

        public CommandModel<ReactiveCommand, string> CommandShareByQQ
        {
            get { return _CommandShareByQQLocator(this).Value; }
            set { _CommandShareByQQLocator(this).SetValueAndTryNotify(value); }
        }
        public CommandModel<ReactiveCommand, string> CommandShareByWeibo
        {
            get { return _CommandShareByWeiboLocator(this).Value; }
            set { _CommandShareByWeiboLocator(this).SetValueAndTryNotify(value); }
        }

        #region ImageItemList  文章图片列表

        public ObservableCollection<ImageItem> ImageItemList
        {
            get { return _ImageItemListLocator(this).Value; }
            set { _ImageItemListLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion



        #region IsShowImages  

        public bool IsShowImages
        {
            get { return _IsShowImagesLocator(this).Value; }
            set { _IsShowImagesLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        #region CommandSaveImage  长按保存图片

        public CommandModel<ReactiveCommand, string> CommandSaveImage
        {
            get { return _CommandSaveImageLocator(this).Value; }
            set { _CommandSaveImageLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        #region IsShowComments

        public bool IsShowComments
        {
            get { return _IsShowCommentsLocator(this).Value; }
            set { _IsShowCommentsLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion
        public CommandModel<ReactiveCommand, string> CommandNavToComments
        {
            get { return _CommandNavToCommentsLocator(this).Value; }
            set { _CommandNavToCommentsLocator(this).SetValueAndTryNotify(value); }
        }



        //评论
        #region Comments

        #region CurrentHotCommentPageIndex

        public int CurrentHotCommentPageIndex
        {
            get { return _CurrentHotCommentPageIndexLocator(this).Value; }
            set { _CurrentHotCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        #region CurrentNewCommentPageIndex

        public int CurrentNewCommentPageIndex
        {
            get { return _CurrentNewCommentPageIndexLocator(this).Value; }
            set { _CurrentNewCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        #region HotCommentItemList

        public IncrementalLoadingCollection<CommentItem> HotCommentItemList
        {
            get { return _HotCommentItemListLocator(this).Value; }
            set { _HotCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion
        #region NewCommentItemList

        public IncrementalLoadingCollection<CommentItem> NewCommentItemList
        {
            get { return _NewCommentItemListLocator(this).Value; }
            set { _NewCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        #region CommandAddComment  提交评论

        public CommandModel<ReactiveCommand, string> CommandAddComment
        {
            get { return _CommandAddCommentLocator(this).Value; }
            set { _CommandAddCommentLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion

        private async Task<IEnumerable<CommentItem>> GetHotItemsAsync()
        {
            var data = await NetWorkService.GetHotCommentListAsync(CurrentArticleListItem.HotCommentPagingKey);
            if (data != null && data.Count > 0)
            {
                // The first comment of each page carries the paging key used for the next request.
                // A null or empty page leaves the key unchanged, so the next load asks for the
                // same page again.
                CurrentArticleListItem.HotCommentPagingKey = data[0].PagingKey;
            }
            return data;
        }
        private async Task<IEnumerable<CommentItem>> GetNewItemsAsync()
        {
            // Same scheme as hot comments, but with its own key, so the two lists page
            // independently.
            var data = await NetWorkService.GetNewCommentListAsync(CurrentArticleListItem.NewCommentPagingKey);
            if (data != null && data.Count > 0)
            {
                CurrentArticleListItem.NewCommentPagingKey = data[0].PagingKey;
            }
            return data;
        }
        #endregion



        #region CommandNavBySystemWebBrowser

        public CommandModel<ReactiveCommand, string> CommandNavBySystemWebBrowser
        {
            get { return _CommandNavBySystemWebBrowserLocator(this).Value; }
            set { _CommandNavBySystemWebBrowserLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion
        /// <summary>
        /// All event subscriptions filter on this page's id, so events from other pages are
        /// ignored. They end when the view unloads.
        /// </summary>
        protected override async Task OnBindedViewLoad(IView view)
        {
            // The back-button handler is attached on every view load.
            HardwareButtons.BackPressed += HardwareButtons_BackPressed;
            ///加入监听 , 长按图片菜单事件
            ///
            EventRouter.Instance.GetEventChannel<PictureLongHoldingEvent>()
                .Where(p => p.Message.Id == "ArticleDetailPage")
                .Subscribe(
                p =>
                {
                    // Only the save-to-album choice is handled; other long-hold buttons are
                    // ignored here.
                    if (p.Message.Button == PictureLongHoldEventButtons.SaveToAlbum)
                    {
                        CommandSaveImage.Execute(p.Message.Data);
                        // After a long-hold save, the image-click flag is reset so a later tap is
                        // not treated as part of this hold.
                        NetWorkService.IsImgClick = false;
                    }
                }
                )
                .ToViewUnloadedTillComplete(view);
            //解决点击图片，可直接导航 
            EventRouter.Instance.GetEventChannel<TapPictureEvent>()
                .Where(p => p.Message.Id == "ArticleDetailPage")
                .Subscribe(
                p =>
                {
                    if (p.Message.Button == TapPictureEventButtons.ToImageDetail)
                    {
                        // Tapping an image to open its detail hides the inline images.
                        this.IsShowImages = false;
                    }
                }
                )
                .ToViewUnloadedTillComplete(view);

            ///加入监听,图片元素发生加载完毕事件,解决图片重合问题
            ///
            EventRouter.Instance.GetEventChannel<ImageLoadedCoreEvent>()
                .Where(p => p.Message.ViewId == "ArticleDetailPage")
                .Subscribe(
                p =>
                {
                    if (ImageItemList.Count > 0)
                    {
                        // The event value is used as an index into ImageItemList. The count check
                        // only protects against an empty list, not against an index past the end.
                        var temp = ImageItemList[p.Message.Value];
                        if (temp != null)
                        {
                            // Marking the image as fully loaded is what keeps images from
                            // overlapping while the layout is still settling.
                            temp.IsLoadComplete = true;
                        }
                    }
                }
                )
                .ToViewUnloadedTillComplete(view);

            #region 解决短时间提交多评论
            ///
            ///加入监听，发送评论 , 解决短时间提交多评论
            EventRouter.Instance.GetEventChannel<OneSecondTimerEvent>()
                .Where(p => p.Message.Id == Constants.ADD_COMMENT_EVENTID)
                .Subscribe(
                p =>
                {
                    // Each one-second tick with the add-comment id counts the throttle down. When
                    // it reaches zero, IsSendAdd is cleared and comments can be sent again, so a
                    // count of 3 blocks sending for about three ticks. A count already at zero is
                    // left untouched.
                    if (NetWorkService.IsSendAdd)
                    {
                        if (NetWorkService.SendAddCount > 0)
                        {
                            NetWorkService.SendAddCount--;

                            if (NetWorkService.SendAddCount == 0)
                            {
                                NetWorkService.IsSendAdd = false;
                            }
                        }
                    }
                }
                )
                .ToViewUnloadedTillComplete(view);
            #endregion
            // This call is not awaited, so the base load goes on while the share command runs and
            // the images load.
            LoadArticleAsync();
            await base.OnBindedViewLoad(view);
        }

        private async Task LoadArticleAsync()
        {
            // Share content is prepared with the default type as soon as the article loads.
            CommandShare.Execute(UmengShareContentType.Default);
            // Images from an earlier article are cleared first so they are not mixed with the new
            // ones.
            if (ImageItemList != null) ImageItemList.Clear();
            // Image loading runs only when the article has at least one image.
            if (CurrentArticleItem.ImgList != null && CurrentArticleItem.ImgList.Count > 0)
            {
                await LoadMetroOnlineImage(CurrentArticleItem.ImgList);
            }
        }
    }
}
