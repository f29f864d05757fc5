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
        public CommandModel<ReactiveCommand, string> CommandNavToSearch
        { get { return _CommandNavToSearchLocator(this).Value; } set { _CommandNavToSearchLocator(this).SetValueAndTryNotify(value); } }
        #endregion




        #region Bindable interface implement


        protected override Task OnBindedToView(IView view, IViewModel oldValue)
        {
            return base.OnBindedToView(view, oldValue);
        }

        protected override Task OnUnbindedFromView(IView view, IViewModel newValue)
        {
            return base.OnUnbindedFromView(view, newValue);
        }

        /// <summary>
        /// 当View载入完成后，触发
        /// </summary>
        protected override async Task OnBindedViewLoad(IView view)
        {
            await base.OnBindedViewLoad(view);
        }

        /// <summary>
        /// 获取子项列表
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private async Task<IEnumerable<Models.Dto.DtoArticleListItem>> GetItemsAsync(UserCategoryItem category)
        {
            IEnumerable<Models.Dto.DtoArticleListItem> items = null;

            return items;

        }

        /// <summary>
        /// 当View卸载后，触发
        /// </summary>
        protected override async Task OnBindedViewUnload(IView view)
        {
            await base.OnBindedViewUnload(view);
        }

        #endregion

        /// <summary>
        /// Each subscription filters the shared Object channel by event name and is disposed with
        /// this view model, so its handler stops receiving taps once the view model is disposed.
        /// </summary>
        private void SubscribeCommand()
        {
            //评论列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "CommonListItemTapped")
                .Subscribe(e =>
                {
                    // The as-cast gives null for any other payload type. Such taps, and items
                    // without a ClickAction, are ignored. The item's action gets the StageManager
                    // and decides its own navigation.
                    var data = e.EventData as Models.CommonListItem;
                    if (data != null && data.ClickAction != null)
                    { data.ClickAction.Invoke(this.StageManager); }
                })
                .DisposeWith(this);

            //应用列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToAppDetail")
                .Subscribe(async e =>
                {
                    // Shows a notice only. No navigation happens for app items.
                    await new SampleDialog("Tip", "Navigate to app detail.").ShowAsync();
                })
                .DisposeWith(this);

            //文章列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToArticle")
                .Subscribe(async e =>
                {
                    var data = e.EventData as Models.ArticleListItem;
                    var category = e.Sender as UserCategoryItem;
                    var itemid = data.ItemID;
                    var group_id = data.GroupID;
                    var aggr_type = data.AggrType;
                    // Ordinal, case-insensitive match, so any casing of weitoutiaosubv shows the
                    // notice. A sender that is not a UserCategoryItem, or has no current item,
                    // always goes to the article page.
                    if (category!=null && category.CurrentCategoryItem!=null && 
                        string.Compare(category.CurrentCategoryItem.Category, "weitoutiaosubv", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        await new SampleDialog("Tip", "Navigate to 华尔爱你.").ShowAsync();
                    }
                    else
                    { StageManager.NavigateTo(Stage.Article, data); }

                })
                .DisposeWith(this);

            //动态文章列表项点击;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToArticleByDongtai")
                .Subscribe(async e =>
                {
                    var data = e.EventData as Models.Dto.DtoWeitoutiao;

                    // The notice text includes the item's Id.
                    await new SampleDialog("Tip", "Navigate to article " + data.Id).ShowAsync();

                })
                .DisposeWith(this);

            //点击分类;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "SelectCategory")
                .Subscribe(async e =>
                {
                    //抽屉切换到新闻;
                    var data = e.EventData as CategorySelectedItem;

                    // For the local category, LocalSource is cleared before GetSources runs. If it
                    // is still null afterwards, the reload set no local source and the user is
                    // sent to city selection first.
                    if (data.CurrentCategoryItem.Category == "news_local")
                    {
                        //切换到当地;
                        ViewModel.LocalSource = null;
                        // CurrentCategory stays empty on the city path. It is set to the tapped
                        // category only after a local source has been found.
                        ViewModel.CurrentCategory = "";
                        // Awaited so that the null check below sees the state left by this load
                        // rather than the value from before it.
                        await DataHelper.Instance.GetSources();
                        if (ViewModel.LocalSource == null)
                        {
                            StageManager.NavigateTo(Stage.City);
                        }
                        else
                        {
                            // Set before notifying so the category page reads the new category
                            // when it opens.
                            ViewModel.CurrentCategory = data.CurrentCategoryItem.Category;
                            Mediator.Instance.NotifyColleagues(MediatorMessages.CmdNavToSelectCategoryPage);
                        }
                    }
                    else
                    {
                        // Every category other than news_local opens the category page directly,
                        // without touching LocalSource or CurrentCategory.
                        Mediator.Instance.NotifyColleagues(MediatorMessages.CmdNavToSelectCategoryPage);
                    }

                })
                .DisposeWith(this);

            //点击“管理”
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavOrDeleteCategory")
                .Subscribe(async e =>
                {
                    // Shows a notice only. Categories are neither managed nor deleted here.
                    await new SampleDialog("Tip", "Navigate to category manager or delete category.").ShowAsync();

                })
                .DisposeWith(this);


            //点击评论的点赞;
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "DiggComment")
                .Subscribe(async e =>
                {
                    // Shows a notice only. No like is recorded.
                    await new SampleDialog("Tip", "digg comment.").ShowAsync();

                })
                .DisposeWith(this);

            //点击视频
            EventRouter.Instance.GetEventChannel<Object>()
                .Where(x => x.EventName == "NavToMedia")
                .Subscribe(async e =>
                {

                    var data = e.EventData as Models.Dto.DtoData;
                    var itemid = data.ItemID;
                    var group_id = data.GroupID;
                    var aggr_type = data.AggrType;
                    // Only the three ids are passed, in an anonymous object, whereas article taps
                    // pass the whole list item.
                    StageManager.NavigateTo(Stage.Article, new {
                        ItemId = itemid,
                        GroupId = group_id,
                        AggrType = aggr_type
                    });

                })
                .DisposeWith(this);
        }
    }

}
