namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    using BrileRen.UAP.Common.Data;
    using BrileRen.UAP.Toutiao.Models;
    using BrileRen.UAP.Toutiao.Models.Dto;
    using MVVMSidekick.Commands;
    using MVVMSidekick.EventRouting;
    using MVVMSidekick.Reactive;
    using MVVMSidekick.Services;
    using MVVMSidekick.Utilities;
    using MVVMSidekick.ViewModels;
    using MVVMSidekick.Views;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Concurrency;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;
    using Windows.ApplicationModel.DataTransfer;
    using Windows.Storage;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {
        #region Propertys
        #region ModelProperty

        protected Property<Windows.UI.Xaml.ElementTheme> _CurrentTheme = new Property<Windows.UI.Xaml.ElementTheme> { LocatorFunc = _CurrentThemeLocator };

        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> _CurrentArticleListItem = new Property<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> { LocatorFunc = _CurrentArticleListItemLocator };
        /// <summary>
        /// 当前文章列表项目
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Toutiao.Models.ArticleDetailItem> _CurrentArticleItem = new Property<BrileRen.UAP.Toutiao.Models.ArticleDetailItem> { LocatorFunc = _CurrentArticleItemLocator };
        /// <summary>
        /// 当前文章详细对象
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<string> _ArticleContent = new Property<string> { LocatorFunc = _ArticleContentLocator };
        #endregion
        #region ModelProperty

        protected Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> _RelatedArticleItemList = new Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> { LocatorFunc = _RelatedArticleItemListLocator };
        /// <summary>
        /// 相关文章列表
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<bool> _IsEnabledCommandDigg = new Property<bool> { LocatorFunc = _IsEnabledCommandDiggLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandDigg = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandDiggLocator };
        #endregion
        #region ModelProperty

        protected Property<bool> _IsEnabledCommandBury = new Property<bool> { LocatorFunc = _IsEnabledCommandBuryLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandBury = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandBuryLocator };
        #endregion
        #region ModelProperty

        protected Property<bool> _IsRepin = new Property<bool> { LocatorFunc = _IsRepinLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandRepin = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandRepinLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandDislike = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandDislikeLocator };
        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowSharePanel = new Property<bool> { LocatorFunc = _IsShowSharePanelLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShowSharePanel = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShowSharePanelLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShare = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByWeixin = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByWeixinLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByQQ = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByQQLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByWeibo = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByWeiboLocator };
        #endregion
        #region ModelProperty

        protected Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>> _ImageItemList = new Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>> { LocatorFunc = _ImageItemListLocator };

        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowImages = new Property<bool> { LocatorFunc = _IsShowImagesLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandSaveImage = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandSaveImageLocator };
        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowComments = new Property<bool> { LocatorFunc = _IsShowCommentsLocator };

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandNavToComments = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandNavToCommentsLocator };
        #endregion
        #region ModelProperty

        protected Property<int> _CurrentHotCommentPageIndex = new Property<int> { LocatorFunc = _CurrentHotCommentPageIndexLocator };
        /// <summary>
        /// 当前热评页码
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<int> _CurrentNewCommentPageIndex = new Property<int> { LocatorFunc = _CurrentNewCommentPageIndexLocator };
        /// <summary>
        /// 当前新评页码
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> _HotCommentItemList = new Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> { LocatorFunc = _HotCommentItemListLocator };
        /// <summary>
        /// 增量热评数据源
        /// </summary>

        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> _NewCommentItemList = new Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> { LocatorFunc = _NewCommentItemListLocator };
        /// <summary>
        /// 增量新评数据源
        /// </summary>

        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandAddComment = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandAddCommentLocator };
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandNavBySystemWebBrowser = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandNavBySystemWebBrowserLocator };
        #endregion
        #endregion
        #region Constructions
        public ArticleDetailPage_Model()
        {
            if (BindableBase.IsInDesignMode)
            {
                CurrentArticleItem = new ArticleDetailItem();
            }

        }
        public ArticleDetailPage_Model(DtoArticleListItem item)
        {
            CurrentArticleListItem = item;

            IsShowComments = false;
            IsShowImages = false;
            IsShowSharePanel = false;

            CurrentHotCommentPageIndex = 0;
            CurrentNewCommentPageIndex = 0;

            HotCommentItemList = new BrileRen.UAP.Common.Data.IncrementalLoadingCollection<CommentItem>((count) =>
            {
                return GetHotItemsAsync();
            });
            NewCommentItemList = new BrileRen.UAP.Common.Data.IncrementalLoadingCollection<CommentItem>((count) =>
            {
                return GetNewItemsAsync();
            });
        }
        #endregion
    }
}
