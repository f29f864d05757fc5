/*
 * Part of the main page view model: it exposes five command properties and routes named UI events
 * from the shared event router to handler methods. Each command property reads its value through a
 * locator and, on set, stores the value and tries to raise change notification. The view-binding
 * hooks only pass through to the base class. SubscribeCommand registers eight event subscriptions,
 * each filtered by event name and disposed together with this view model.
 */
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Views;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using Windows.ApplicationModel;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    public partial class MainPage_Model
        :
        ViewModelBase<MainPage_Model>
    {
        #region prop:CommandNavToAbout 跳转到关于页面;
        /// <summary>
        /// 跳转到关于页面
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandNavToAbout
        { get { return _CommandNavToAboutLocator(this).Value; } set { _CommandNavToAboutLocator(this).SetValueAndTryNotify(value); } }
        #endregion

        #region prop:CommandReview 去review app命令;
        /// <summary>
        /// 去review app命令
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandReview
        { get { return _CommandReviewLocator(this).Value; } set { _CommandReviewLocator(this).SetValueAndTryNotify(value); } }
        #endregion

        #region prop:CommandRefresh 刷新命令;
        /// <summary>
        /// Refresh command, stored and notified through its locator in the same way as the other
        /// command properties.
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandRefresh
        { get { return _CommandRefreshLocator(this).Value; } set { _CommandRefreshLocator(this).SetValueAndTryNotify(value); } }
        #endregion

        #region prop:CommandNavToUserProfile 跳转到个人资料;
        /// <summary>
        /// 跳转到个人资料
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandNavToUserProfile
        { get { return _CommandNavToUserProfileLocator(this).Value; } set { _CommandNavToUserProfileLocator(this).SetValueAndTryNotify(value); } }
        #endregion

        #region prop:CommandNavToSearch 跳转到搜索页面;
        /// <summary>
        /// Navigate-to-search command, backed by its own locator like the properties above.
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandNavToSearch
        { get { return _CommandNavToSearchLocator(this).Value; } set { _CommandNavToSearchLocator(this).SetValueAndTryNotify(value); } }
        #endregion




        #region Bindable interface implement


        /// <summary>
        /// Passes straight to the base class; any binding-time setup added here should keep this
        /// base call.
        /// </summary>
        protected override Task OnBindedToView(IView view, IViewModel oldValue)
        {
            // Returning the base task lets the caller await the base binding work.
            return base.OnBindedToView(view, oldValue);
        }

        /// <summary>
        /// Passes straight to the base class when the view is detached.
        /// </summary>
        protected override Task OnUnbindedFromView(IView view, IViewModel newValue)
        {
            // Returning the base task keeps the base unbinding work awaitable.
            return base.OnUnbindedFromView(view, newValue);
        }



        /// <summary>
        /// 当View卸载后，触发
        /// </summary>
        protected override async Task OnBindedViewUnload(IView view)
        {
            // Awaiting the base call means this method finishes only after the base unload work is
            // done.
            await base.OnBindedViewUnload(view);
        }

        #endregion

        /// <summary>
        /// Each subscription keeps only events whose EventName matches the literal exactly, so a
        /// misspelled name is silently ignored. DisposeWith ends every subscription when this view
        /// model is disposed. Each call adds a fresh set of subscriptions, so calling it twice
        /// makes every event run its handler twice.
        /// </summary>
        private void SubscribeCommand()
        {
            //评论列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "CommonListItemTapped")
                .Subscribe(e =>
                {
                    // The as cast gives null for any payload that is not a CommonListItem, so such
                    // events are dropped.
                    var data = e.EventData as Models.CommonListItem;
                    // The item carries its own action and receives the StageManager to navigate
                    // with; an item without an action does nothing.
                    if (data != null && data.ClickAction != null)
                    { data.ClickAction.Invoke(this.StageManager); }
                })
                .DisposeWith(this);

            //应用列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToAppDetail")
                .Subscribe(OnBindCommand_ClickApp)
                .DisposeWith(this);

            //文章列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToArticle")
                .Subscribe(OnBindCommand_ArticleItemList)
                .DisposeWith(this);

            //动态文章列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToArticleByDongtai")
                .Subscribe(OnBindCommand_ClickDongTai)
                .DisposeWith(this);

            //点击分类;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "SelectCategory")
                .Subscribe(OnBindCommand)
                .DisposeWith(this);

            //点击“管理”
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavOrDeleteCategory")
                .Subscribe(ExequteUserCommand)
                .DisposeWith(this);


            //点击评论的点赞;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "DiggComment")
                .Subscribe(ExequteDiggCommentCommand)
                .DisposeWith(this);

            //点击视频
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToMedia")
                .Subscribe(ExequteMediaCommand)
                .DisposeWith(this);
        }
    }

}
