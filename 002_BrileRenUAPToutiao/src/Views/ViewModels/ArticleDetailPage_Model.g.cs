namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    using BrileRen.UAP.Common.Data;
    using BrileRen.UAP.Toutiao.Models;
    using BrileRen.UAP.Toutiao.Models.Dto;
    using MVVMSidekick.Application;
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
    using Windows.UI.Xaml.Documents;
    using Windows.UI.Xaml.Media;
    
    [DataContractAttribute()]
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {
        #region Propertys
        #region ModelProperty

        protected Property<Windows.UI.Xaml.ElementTheme> _CurrentTheme = new Property<Windows.UI.Xaml.ElementTheme> { LocatorFunc = _CurrentThemeLocator };

        public Windows.UI.Xaml.ElementTheme CurrentTheme
        {
            set
            {
                _CurrentThemeLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CurrentThemeLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> _CurrentArticleListItem = new Property<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> { LocatorFunc = _CurrentArticleListItemLocator };
        /// <summary>
        /// 当前文章列表项目
        /// </summary>

        public BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem CurrentArticleListItem
        {
            set
            {
                _CurrentArticleListItemLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CurrentArticleListItemLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Toutiao.Models.ArticleDetailItem> _CurrentArticleItem = new Property<BrileRen.UAP.Toutiao.Models.ArticleDetailItem> { LocatorFunc = _CurrentArticleItemLocator };
        /// <summary>
        /// 当前文章详细对象
        /// </summary>

        public BrileRen.UAP.Toutiao.Models.ArticleDetailItem CurrentArticleItem
        {
            set
            {
                _CurrentArticleItemLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CurrentArticleItemLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<string> _ArticleContent = new Property<string> { LocatorFunc = _ArticleContentLocator };
        public string ArticleContent
        {
            set
            {
                _ArticleContentLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _ArticleContentLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> _RelatedArticleItemList = new Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> { LocatorFunc = _RelatedArticleItemListLocator };
        /// <summary>
        /// 相关文章列表
        /// </summary>

        public System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> RelatedArticleItemList
        {
            set
            {
                _RelatedArticleItemListLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _RelatedArticleItemListLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsEnabledCommandDigg = new Property<bool> { LocatorFunc = _IsEnabledCommandDiggLocator };

        public bool IsEnabledCommandDigg
        {
            set
            {
                _IsEnabledCommandDiggLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsEnabledCommandDiggLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandDigg = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandDiggLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandDigg
        {
            set
            {
                _CommandDiggLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandDiggLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsEnabledCommandBury = new Property<bool> { LocatorFunc = _IsEnabledCommandBuryLocator };

        public bool IsEnabledCommandBury
        {
            set
            {
                _IsEnabledCommandBuryLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsEnabledCommandBuryLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandBury = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandBuryLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandBury
        {
            set
            {
                _CommandBuryLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandBuryLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsRepin = new Property<bool> { LocatorFunc = _IsRepinLocator };

        public bool IsRepin
        {
            set
            {
                _IsRepinLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsRepinLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandRepin = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandRepinLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandRepin
        {
            set
            {
                _CommandRepinLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandRepinLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandDislike = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandDislikeLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandDislike
        {
            set
            {
                _CommandDislikeLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandDislikeLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowSharePanel = new Property<bool> { LocatorFunc = _IsShowSharePanelLocator };

        public bool IsShowSharePanel
        {
            set
            {
                _IsShowSharePanelLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsShowSharePanelLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShowSharePanel = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShowSharePanelLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShowSharePanel
        {
            set
            {
                _CommandShowSharePanelLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandShowSharePanelLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShare = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShare
        {
            set
            {
                _CommandShareLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandShareLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByWeixin = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByWeixinLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByWeixin
        {
            set
            {
                _CommandShareByWeixinLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandShareByWeixinLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByQQ = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByQQLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByQQ
        {
            set
            {
                _CommandShareByQQLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandShareByQQLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandShareByWeibo = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandShareByWeiboLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByWeibo
        {
            set
            {
                _CommandShareByWeiboLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandShareByWeiboLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>> _ImageItemList = new Property<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>> { LocatorFunc = _ImageItemListLocator };

        public System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem> ImageItemList
        {
            set
            {
                _ImageItemListLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _ImageItemListLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowImages = new Property<bool> { LocatorFunc = _IsShowImagesLocator };

        public bool IsShowImages
        {
            set
            {
                _IsShowImagesLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsShowImagesLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandSaveImage = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandSaveImageLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandSaveImage
        {
            set
            {
                _CommandSaveImageLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandSaveImageLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<bool> _IsShowComments = new Property<bool> { LocatorFunc = _IsShowCommentsLocator };

        public bool IsShowComments
        {
            set
            {
                _IsShowCommentsLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _IsShowCommentsLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandNavToComments = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandNavToCommentsLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandNavToComments
        {
            set
            {
                _CommandNavToCommentsLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandNavToCommentsLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<int> _CurrentHotCommentPageIndex = new Property<int> { LocatorFunc = _CurrentHotCommentPageIndexLocator };
        /// <summary>
        /// 当前热评页码
        /// </summary>

        public int CurrentHotCommentPageIndex
        {
            set
            {
                _CurrentHotCommentPageIndexLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CurrentHotCommentPageIndexLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<int> _CurrentNewCommentPageIndex = new Property<int> { LocatorFunc = _CurrentNewCommentPageIndexLocator };
        /// <summary>
        /// 当前新评页码
        /// </summary>

        public int CurrentNewCommentPageIndex
        {
            set
            {
                _CurrentNewCommentPageIndexLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CurrentNewCommentPageIndexLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> _HotCommentItemList = new Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> { LocatorFunc = _HotCommentItemListLocator };
        /// <summary>
        /// 增量热评数据源
        /// </summary>

        public BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem> HotCommentItemList
        {
            set
            {
                _HotCommentItemListLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _HotCommentItemListLocator(this).Value;
            }
        }
        #endregion
        #region ModelProperty

        protected Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> _NewCommentItemList = new Property<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>> { LocatorFunc = _NewCommentItemListLocator };
        /// <summary>
        /// 增量新评数据源
        /// </summary>

        public BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem> NewCommentItemList
        {
            set
            {
                _NewCommentItemListLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _NewCommentItemListLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandAddComment = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandAddCommentLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandAddComment
        {
            set
            {
                _CommandAddCommentLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandAddCommentLocator(this).Value;
            }
        }
        #endregion
        #region ModelCommand

        protected Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> _CommandNavBySystemWebBrowser = new Property<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>> { LocatorFunc = _CommandNavBySystemWebBrowserLocator };
        /// <summary>
        /// Model 中声明的ReactiveCommand类型的命令
        /// </summary>
        public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandNavBySystemWebBrowser
        {
            set
            {
                _CommandNavBySystemWebBrowserLocator(this).SetValueAndTryNotify(value);
            }
            get
            {
                return _CommandNavBySystemWebBrowserLocator(this).Value;
            }
        }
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
        #region Commands Declaration

        /// <summary>
        /// Command CommandAddComment's OnCommand method.
        /// </summary>
        /// <param name="parameter">
        /// Parameters from View passed by command binding.
        /// </param>
        Task CommandAddCommentOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                string param = parameter as string;
                if (param != null)
                {
                    this.CurrentArticleItem.CommentText = param;
                    AddComment();
                }
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandDigg的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandDiggOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                int value;
                if (!Services.MessageService.CheckInternetConnection())
                {
                    return;
                }
                if (this.CurrentArticleListItem == null)
                {
                    return;
                }
                if (int.TryParse(parameter, out value))
                {
                    DataProvider.GetApiDataByActionNameAsync(string.Format("digg/{1}/{0}/?loadUrl=no", value, this.CurrentArticleListItem.Id)).ContinueWith((res) =>
                    {
                        if (res.Result != null)
                        {
                            var result = JsonConvert.DeserializeObject<Models.SocialNetworksResponse>(res.Result);
                            if (result != null)
                            {
                                if (result.Code == 200)
                                {
                                    Messenger.Default.Broadcast(new SocialNetworksResponseParameter() { NewsId = this.CurrentArticleListItem.NewsId, ZanOrCai = true });
                                    SocialNetworksDataManager.AddNew(this.CurrentArticleListItem, true);
                                    MessageService.ShowHasUICommandsMarkDownMessage(result.Message + "\r\n" + string.Format("[朕已阅](message://)　[每日限额提醒](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm)"), "确定", () => { });
                                    IsEnabledCommandDigg = false;
                                }
                                else if (result.Code == 5004)//touch次数过多需要验证码
                                {
                                    MessageService.ShowMessageAsyncAwait(result.Message);
                                }
                                else
                                {
                                    MessageService.ShowHasUICommandsMarkDownMessage("被拒绝，原因：" + result.Message + "\r\n" + string.Format("[尝试点击刷新整个列表试试](message://)　 [重新打开软件试试](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm)"), "确定", () => { });
                                }
                            }
                            else
                            {
                                MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                            }
                        }
                        else
                        {
                            MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                        }
                    });
                }
                else
                {
                    MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                }
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandBury的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandBuryOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                int value;
                if (!Services.MessageService.CheckInternetConnection())
                {
                    return;
                }
                if (this.CurrentArticleListItem == null)
                {
                    return;
                }
                if (int.TryParse(parameter, out value))
                {
                    DataProvider.GetApiDataByActionNameAsync(string.Format("bury/{1}/{0}/?loadUrl=no", value, this.CurrentArticleListItem.Id)).ContinueWith((res) =>
                    {
                        if (res.Result != null)
                        {
                            var result = JsonConvert.DeserializeObject<Models.SocialNetworksResponse>(res.Result);
                            if (result != null)
                            {
                                if (result.Code == 200)
                                {
                                    Messenger.Default.Broadcast(new SocialNetworksResponseParameter() { NewsId = this.CurrentArticleListItem.NewsId, ZanOrCai = false });
                                    SocialNetworksDataManager.AddNew(this.CurrentArticleListItem, false);

                                    MessageService.ShowHasUICommandsMarkDownMessage(result.Message + "\r\n" + string.Format("[朕已阅](message://)　 [每日限额提醒](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm)"), "确定", () => { });
                                    IsEnabledCommandBury = false;
                                }
                                else if (result.Code == 5004)//touch次数过多需要验证码
                                {
                                    MessageService.ShowMessageAsyncAwait(result.Message);
                                }
                                else
                                {
                                    MessageService.ShowHasUICommandsMarkDownMessage("被拒绝，原因：" + result.Message + "\r\n" + string.Format("[尝试点击刷新整个列表试试](message://)　 [重新打开软件试试](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm)"), "确定", () => { });
                                }
                            }
                            else
                            {
                                MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                            }
                        }
                        else
                        {
                            MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                        }
                    });
                }
                else
                {
                    MessageService.ShowHasOneCommandsMessage("服务器围脖：“请重试...”");
                }
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandDislike的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandDislikeOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                if (!Services.MessageService.CheckInternetConnection())
                {
                    return;
                }
                if (this.CurrentArticleListItem == null)
                {
                    return;
                }
                var item = this.CurrentArticleListItem as BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem;
                if (item == null)
                {
                    return;
                }
                ArticleDetailItem dummyTracker = default(ArticleDetailItem);
                MessageService.ShowYesNoMessageBox("屏蔽理由", this.CurrentArticleListItem.Title, (res) =>
                {
                    if (res)
                    {
                        var i = 0;
                        var dislikesId = ChoiceDislikes(parameter,out i);
                        var ar = (from item1 in ViewModelLocator.Main.CurrentFullArticleItemList
                                 where item1.NewsId == item.NewsId
                                 select item1).ToList();
                        foreach (var itemToRemove in ar)
                        {
                            ViewModelLocator.Main.CurrentFullArticleItemList.Remove(itemToRemove);
                            Messenger.Default.Broadcast(new MessageBoxBtnClickResultParameter() { TotalItemCount = ViewModelLocator.Main.CurrentFullArticleItemList.Count, MessageBoxId = MessageBoxBtnClickResultParameter.DislikeButtonClick });
                        }
                        dummyTracker = item.Dislike(dislikesId,1);
                        switch (i)
                        {
                            case 1:
                                item.Dislikes1 += 1;
                                break;
                            case 2:
                                item.Dislikes2 += 1;
                                break;
                            case 4:
                                item.Dislikes4 += 1;
                                break;
                            case 8:
                                item.Dislikes8 += 1;
                                break;
                            case 16:
                                item.Dislikes16 += 1;
                                break;
                            case 32:
                                item.Dislikes32 += 1;
                                break;
                            case 64:
                                item.Dislikes64 += 1;
                                break;
                            case 128:
                                item.Dislikes128 += 1;
                                break;
                            case 256:
                                item.Dislikes256 += 1;
                                break;
                            case 512:
                                item.Dislikes512 += 1;
                                break;
                            case 1024:
                                item.Dislikes1024 += 1;
                                break;
                            case 2048:
                                item.Dislikes2048 += 1;
                                break;
                            default:
                                break;
                        }
                        DataProvider.WriteHomeItemAsync(item);
                        if (TrackerActionLogsSet.OpenRecordEventLogsPref && Services.MessageService.CheckInternetConnection())
                        {
                            dummyTracker.SendToServer();
                        }
                    }
                    else
                    {
                        return;
                    }

                }, "不喜欢", "以后都不看这类报道");

                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandNavBySystemWebBrowser的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandNavBySystemWebBrowserOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                if (AppViewModel.Instance.IsBackKeyPressed)
                {
                    AppViewModel.Instance.IsBackKeyPressed = false;
                    return;
                }
                var url = parameter as String;
                if (url != null)
                {
                    if (!Services.MessageService.CheckInternetConnection())
                    {
                        MessageService.ShowMarkDownMessage("连接不到服务器围脖：“请重试...”\r\n" + string.Format("[尝试点击刷新整个列表试试](message://)　 [重新打开软件试试](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm)  \r\n  [朕已阅](message://)　[每日限额提醒](apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm) "), "确定", () => { });
                        return;
                    }

                    if (url.IndexOf("hybrid/conv") >= 0 && url.IndexOf("app=joke_essay") < 0)
                    {
                        MessageService.ShowMessage("注意：话题讨论类型链接在其他软件上不可用，只有在官方软件上显示...");
                        return;
                    }
                    BrileRen.UAP.Toutiao.Models.ImageNavigatedEventData linkData = new ImageNavigatedEventData();
                    linkData.CurrentUrl = url;
                    ViewModelLocator.Main.CurrentSelectedInternetLink = linkData;
                    switch (url)
                    {
                        case "message://":
                            break;

                        case "apscheme://page:webview/url=http://assets.toutiao.com/3wNT/fm":
                            (App.Current as App).GoToWebBrowserFunction(url);
                            break;
                        default:
                            Messenger.Default.Publish<string>("NavBySystemWebBrowser", sender: ViewModelLocator.Main.CurrentArticleDetailPageViewModel.GetType(), targetType: ViewModelLocator.Main.GetType(), token: "NavBySystemWebBrowser", parameter: url);
                            break;
                    }

                }
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandNavToComments的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandNavToCommentsOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                if (IsRepin) return;
                this.IsShowComments = true;
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandRepin的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandRepinOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                if (IsEnabledCommandBury) return;
                this.IsRepin = false;
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandSaveImage的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandSaveImageOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                SavePicture();
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandShare的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandShareOnCommand(string  parameter)
        {
            return TaskExShim.Run(async () =>
            {
                #region 业务逻辑代码
                await GetArticle();
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandShareByQQ的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandShareByQQOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                IsShowSharePanel = false;
                var data = DataTransferManager.GetForCurrentView();
                data.DataRequested += data_DataRequested;
                DataTransferManager.ShowShareUI();
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandShareByWeibo的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandShareByWeiboOnCommand(string  parameter)
        {
            return TaskExShim.Run(async () =>
            {
                #region 业务逻辑代码
                await SyncShareByWeibo();
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandShareByWeixin的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandShareByWeixinOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                ShareByWeixin();
                #endregion
            });
        }
        /// <summary>
        /// Model 中声明的ReactiveCommand类型命令CommandShowSharePanel的处理
        /// </summary>
        /// <param name="parameter">Command参数</param>
        Task CommandShowSharePanelOnCommand(string  parameter)
        {
            return TaskExShim.Run(() =>
            {
                #region 业务逻辑代码
                this.IsShowSharePanel = true;
                #endregion
            });
        }
        #endregion
        #region ModelLocator
        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<Windows.UI.Xaml.ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<Windows.UI.Xaml.ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, () => default(Windows.UI.Xaml.ElementTheme)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> _CurrentArticleListItemLocator = RegisterContainerLocator<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>("CurrentArticleListItem", model => model.Initialize("CurrentArticleListItem", ref model._CurrentArticleListItem, ref _CurrentArticleListItemLocator, () => default(BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<BrileRen.UAP.Toutiao.Models.ArticleDetailItem>> _CurrentArticleItemLocator = RegisterContainerLocator<BrileRen.UAP.Toutiao.Models.ArticleDetailItem>("CurrentArticleItem", model => model.Initialize("CurrentArticleItem", ref model._CurrentArticleItem, ref _CurrentArticleItemLocator, () => default(BrileRen.UAP.Toutiao.Models.ArticleDetailItem)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<string>> _ArticleContentLocator = RegisterContainerLocator<string>("ArticleContent", model => model.Initialize("ArticleContent", ref model._ArticleContent, ref _ArticleContentLocator, () => default(string)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>>> _RelatedArticleItemListLocator = RegisterContainerLocator<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>>("RelatedArticleItemList", model => model.Initialize("RelatedArticleItemList", ref model._RelatedArticleItemList, ref _RelatedArticleItemListLocator, () => default(System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsEnabledCommandDiggLocator = RegisterContainerLocator<bool>("IsEnabledCommandDigg", model => model.Initialize("IsEnabledCommandDigg", ref model._IsEnabledCommandDigg, ref _IsEnabledCommandDiggLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandDiggLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandDigg", model => model.Initialize("CommandDigg", ref model._CommandDigg, ref _CommandDiggLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: false) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandDiggOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandDigg")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandDigg");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsEnabledCommandBuryLocator = RegisterContainerLocator<bool>("IsEnabledCommandBury", model => model.Initialize("IsEnabledCommandBury", ref model._IsEnabledCommandBury, ref _IsEnabledCommandBuryLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandBuryLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandBury", model => model.Initialize("CommandBury", ref model._CommandBury, ref _CommandBuryLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: false) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandBuryOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandBury")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandBury");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsRepinLocator = RegisterContainerLocator<bool>("IsRepin", model => model.Initialize("IsRepin", ref model._IsRepin, ref _IsRepinLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandRepinLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandRepin", model => model.Initialize("CommandRepin", ref model._CommandRepin, ref _CommandRepinLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: false) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandRepinOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandRepin")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandRepin");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandDislikeLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandDislike", model => model.Initialize("CommandDislike", ref model._CommandDislike, ref _CommandDislikeLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: false) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandDislikeOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandDislike")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandDislike");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsShowSharePanelLocator = RegisterContainerLocator<bool>("IsShowSharePanel", model => model.Initialize("IsShowSharePanel", ref model._IsShowSharePanel, ref _IsShowSharePanelLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandShowSharePanelLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandShowSharePanel", model => model.Initialize("CommandShowSharePanel", ref model._CommandShowSharePanel, ref _CommandShowSharePanelLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandShowSharePanelOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandShowSharePanel")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandShowSharePanel");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandShareLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandShare", model => model.Initialize("CommandShare", ref model._CommandShare, ref _CommandShareLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandShareOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandShare")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandShare");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandShareByWeixinLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandShareByWeixin", model => model.Initialize("CommandShareByWeixin", ref model._CommandShareByWeixin, ref _CommandShareByWeixinLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandShareByWeixinOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandShareByWeixin")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandShareByWeixin");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandShareByQQLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandShareByQQ", model => model.Initialize("CommandShareByQQ", ref model._CommandShareByQQ, ref _CommandShareByQQLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandShareByQQOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandShareByQQ")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandShareByQQ");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandShareByWeiboLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandShareByWeibo", model => model.Initialize("CommandShareByWeibo", ref model._CommandShareByWeibo, ref _CommandShareByWeiboLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandShareByWeiboOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandShareByWeibo")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandShareByWeibo");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>>> _ImageItemListLocator = RegisterContainerLocator<System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>>("ImageItemList", model => model.Initialize("ImageItemList", ref model._ImageItemList, ref _ImageItemListLocator, () => default(System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem>)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsShowImagesLocator = RegisterContainerLocator<bool>("IsShowImages", model => model.Initialize("IsShowImages", ref model._IsShowImages, ref _IsShowImagesLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandSaveImageLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandSaveImage", model => model.Initialize("CommandSaveImage", ref model._CommandSaveImage, ref _CommandSaveImageLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandSaveImageOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandSaveImage")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandSaveImage");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<bool>> _IsShowCommentsLocator = RegisterContainerLocator<bool>("IsShowComments", model => model.Initialize("IsShowComments", ref model._IsShowComments, ref _IsShowCommentsLocator, () => default(bool)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandNavToCommentsLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandNavToComments", model => model.Initialize("CommandNavToComments", ref model._CommandNavToComments, ref _CommandNavToCommentsLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandNavToCommentsOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandNavToComments")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandNavToComments");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<int>> _CurrentHotCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentHotCommentPageIndex", model => model.Initialize("CurrentHotCommentPageIndex", ref model._CurrentHotCommentPageIndex, ref _CurrentHotCommentPageIndexLocator, () => default(int)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<int>> _CurrentNewCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentNewCommentPageIndex", model => model.Initialize("CurrentNewCommentPageIndex", ref model._CurrentNewCommentPageIndex, ref _CurrentNewCommentPageIndexLocator, () => default(int)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>>> _HotCommentItemListLocator = RegisterContainerLocator<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>>("HotCommentItemList", model => model.Initialize("HotCommentItemList", ref model._HotCommentItemList, ref _HotCommentItemListLocator, () => default(BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>>> _NewCommentItemListLocator = RegisterContainerLocator<BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>>("NewCommentItemList", model => model.Initialize("NewCommentItemList", ref model._NewCommentItemList, ref _NewCommentItemListLocator, () => default(BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem>)));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandAddCommentLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandAddComment", model => model.Initialize("CommandAddComment", ref model._CommandAddComment, ref _CommandAddCommentLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandAddCommentOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandAddComment")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandAddComment");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));

        static Func<MVVMSidekick.ViewModels.BindableBase, ValueContainer<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>> _CommandNavBySystemWebBrowserLocator = RegisterContainerLocator<MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string>>("CommandNavBySystemWebBrowser", model => model.Initialize("CommandNavBySystemWebBrowser", ref model._CommandNavBySystemWebBrowser, ref _CommandNavBySystemWebBrowserLocator, bindable =>
                    {
                        var vm = (ArticleDetailPage_Model)bindable;
                        var cmd = new ReactiveCommand(canExecute: true) { ViewModel = bindable };
                        cmd.DoExecuteUIBusyTask(vm, async e => await vm.CommandNavBySystemWebBrowserOnCommand(e.EventArgs.Parameter as string))
                            .DoNotifyDefaultEventRouter(vm, "CommandNavBySystemWebBrowser")
                            .Subscribe()
                            .DisposeWith(vm);
                        var cmdmdl = cmd.CreateCommandModel("CommandNavBySystemWebBrowser");
                        cmdmdl.ListenToIsUIBusy(model: vm, canExecuteWhenBusy: false);
                        return cmdmdl;
                    }));
        #endregion
    }
}
