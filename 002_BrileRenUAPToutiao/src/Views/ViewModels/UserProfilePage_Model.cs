/*
 * Backs the user profile page. It loads the signed-in user's info and subscribed media once when
 * the view loads, and pages the favorites and activity ("Dongtai") lists on demand through
 * incremental-loading collections. It adds a logout row that clears the session after the user
 * confirms. Theme changes are written through to the shared app settings, and the user ID fetched
 * with the profile is stored in app settings, where the activity loader reads it. Each list loader
 * returns only the new page; it appends nothing itself.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    /// <summary>
    /// MVVMSidekick view model whose bindable properties all follow one pattern: a Property field,
    /// a static locator registered under the property name, and a static default-value factory
    /// handed to Initialize.
    /// </summary>
    [DataContract]
    public class UserProfilePage_Model
        : ViewModelBase<UserProfilePage_Model>
    {

        #region Properties


        /// <summary>
        /// The backing property's LocatorFunc points at the static locator declared below, so reads
        /// and writes go through the registered container rather than the field directly.
        /// </summary>
        protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme>() { LocatorFunc = _CurrentThemeLocator };

        /// <summary>
        /// 当前主题
        /// </summary>
        public ElementTheme CurrentTheme
        {
            get
            {
                return _CurrentThemeLocator(this).Value;
            }
            // Writes to both the bindable value and the shared settings singleton, so the chosen
            // theme outlives this view model and becomes the default for the next one.
            set
            {
                _CurrentThemeLocator(this).SetValueAndTryNotify(value);
                SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = value;
            }
        }
        static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// The starting value is read from the settings singleton, so a new page opens in the theme
        /// last set anywhere in the app.
        /// </summary>
        static Func<ElementTheme> _CurrentThemeDefaultValueFactory = () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;


        /// <summary>
        /// Null means the profile has not been fetched yet; LoadUserProfileAsync fetches only while
        /// this is null.
        /// </summary>
        protected Property<UserInfoItem> _CurrentUserInfoItem = new Property<UserInfoItem>() { LocatorFunc = _CurrentUserInfoItemLocator };

        public UserInfoItem CurrentUserInfoItem
        {
            get
            {
                return _CurrentUserInfoItemLocator(this).Value;
            }
            set
            {
                _CurrentUserInfoItemLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<UserInfoItem>> _CurrentUserInfoItemLocator = RegisterContainerLocator<UserInfoItem>("CurrentUserInfoItem", model => model.Initialize("CurrentUserInfoItem", ref model._CurrentUserInfoItem, ref _CurrentUserInfoItemLocator, _CurrentUserInfoItemDefaultValueFactory));
        static Func<UserInfoItem> _CurrentUserInfoItemDefaultValueFactory = () => null;


        /// <summary>
        /// Rows shown under the profile; OnBindedViewLoad adds the logout row, and each row carries
        /// its own ClickAction.
        /// </summary>
        protected Property<ObservableCollection<CommonListItem>> _UserInfoList = new Property<ObservableCollection<CommonListItem>>() { LocatorFunc = _UserInfoListLocator };

        public ObservableCollection<CommonListItem> UserInfoList
        {
            get
            {
                return _UserInfoListLocator(this).Value;
            }
            set
            {
                _UserInfoListLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<ObservableCollection<CommonListItem>>> _UserInfoListLocator = RegisterContainerLocator<ObservableCollection<CommonListItem>>("UserInfoList", model => model.Initialize("UserInfoList", ref model._UserInfoList, ref _UserInfoListLocator, _UserInfoListDefaultValueFactory));
        static Func<ObservableCollection<CommonListItem>> _UserInfoListDefaultValueFactory = () => new ObservableCollection<CommonListItem>();

        /// <summary>
        /// Filled once by LoadUserProfileAsync while empty; later loads leave existing items in
        /// place.
        /// </summary>
        protected Property<ObservableCollection<MediaItem>> _SubscribedMediaItemList = new Property<ObservableCollection<MediaItem>>() { LocatorFunc = _SubscribedMediaItemListLocator };

        public ObservableCollection<MediaItem> SubscribedMediaItemList
        {
            get
            {
                return _SubscribedMediaItemListLocator(this).Value;
            }
            set
            {
                _SubscribedMediaItemListLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<ObservableCollection<MediaItem>>> _SubscribedMediaItemListLocator = RegisterContainerLocator<ObservableCollection<MediaItem>>("SubscribedMediaItemList", model => model.Initialize("SubscribedMediaItemList", ref model._SubscribedMediaItemList, ref _SubscribedMediaItemListLocator, _SubscribedMediaItemListDefaultValueFactory));
        static Func<ObservableCollection<MediaItem>> _SubscribedMediaItemListDefaultValueFactory = () => new ObservableCollection<MediaItem>();

        protected Property<IncrementalLoadingCollection<DtoArticleListItem>> _FavoritesArticleListItemList = new Property<IncrementalLoadingCollection<DtoArticleListItem>>() { LocatorFunc = _FavoritesArticleListItemListLocator };

        public IncrementalLoadingCollection<DtoArticleListItem> FavoritesArticleListItemList
        {
            get
            {
                return _FavoritesArticleListItemListLocator(this).Value;
            }
            set
            {
                _FavoritesArticleListItemListLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<DtoArticleListItem>>> _FavoritesArticleListItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<DtoArticleListItem>>("FavoritesArticleListItemList", model => model.Initialize("FavoritesArticleListItemList", ref model._FavoritesArticleListItemList, ref _FavoritesArticleListItemListLocator, _FavoritesArticleListItemListDefaultValueFactory));
        /// <summary>
        /// The null default is replaced in the constructor with a collection bound to
        /// GetFavoriteItemsAsync.
        /// </summary>
        static Func<IncrementalLoadingCollection<DtoArticleListItem>> _FavoritesArticleListItemListDefaultValueFactory = () => null;

        public UserProfilePage_Model()
        {
            // The requested count is ignored, so each load returns one server page of whatever
            // size the API sends.
            FavoritesArticleListItemList = new IncrementalLoadingCollection<DtoArticleListItem>((async count => 
            {
                return await GetFavoriteItemsAsync();
            }));
            DongtaiItemList = new IncrementalLoadingCollection<DtoDongtaiListItem>((async count =>
            {
                 return await GetDongtaiItemsAsync();
            }));
        }
        /// <summary>
        /// Builds one page of favorites for the incremental collection and returns it, leaving the
        /// collection's contents alone. An empty list is returned when the call fails or yields
        /// nothing, and a "no more data" toast is shown only when a successful response has no
        /// items.
        /// </summary>
        private async Task<List<DtoArticleListItem>> GetFavoriteItemsAsync()
        {
            var list = new List<DtoArticleListItem>();
            await ExecuteTask(async () => 
            {
                // An empty collection means the first page, which is requested with no cursor;
                // otherwise the page is keyed off the last loaded item.
                if (!FavoritesArticleListItemList.Any())
                {
                    var response = await ServiceLocator.Instance.Resolve<ApiService>().GetFavoritesList();
                    if (response != null && response.IsSuccess())
                    {
                        if (response.Data.Any())
                        {
                            foreach (var item in response.Data)
                            {
                                list.Add(item);
                            }
                        }
                        else
                        {
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                        }
                    }
                }
                else
                {
                    // The cursor is the RepinTime of the last item in the collection, turned into
                    // a timestamp string; for example, a timestamp of 1500000000 is sent as
                    // "1500000000" to get the items after it.
                    var response = await ServiceLocator.Instance.Resolve<ApiService>().GetFavoritesList(DateTimeHelper.ConvertDateTimeToTimestamp(FavoritesArticleListItemList.LastOrDefault().RepinTime).ToString());
                    if (response != null && response.IsSuccess())
                    {
                        if (response.Data.Any())
                        {
                            foreach (var item in response.Data)
                            {
                                list.Add(item);
                            }
                        }
                        else
                        {
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                        }
                    }
                }
            });
            // The list is filled inside the ExecuteTask callback, so it is read only after that
            // call has been awaited.
            return list;
        }


        /// <summary>
        /// Holds the most recent non-empty activity response, whose MaxCursor keys the next page
        /// request.
        /// </summary>
        protected Property<DtoDongtaiItem> _CurrentDongtaiItem = new Property<DtoDongtaiItem>() { LocatorFunc = _CurrentDongtaiItemLocator };

        public DtoDongtaiItem CurrentDongtaiItem
        {
            get
            {
                return _CurrentDongtaiItemLocator(this).Value;
            }
            set
            {
                _CurrentDongtaiItemLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<DtoDongtaiItem>> _CurrentDongtaiItemLocator = RegisterContainerLocator<DtoDongtaiItem>("CurrentDongtaiItem", model => model.Initialize("CurrentDongtaiItem", ref model._CurrentDongtaiItem, ref _CurrentDongtaiItemLocator, _CurrentDongtaiItemDefaultValueFactory));
        static Func<DtoDongtaiItem> _CurrentDongtaiItemDefaultValueFactory = () => null;

        protected Property<IncrementalLoadingCollection<DtoDongtaiListItem>> _DongtaiItemList = new Property<IncrementalLoadingCollection<DtoDongtaiListItem>>() { LocatorFunc = _DongtaiItemListLocator };

        public IncrementalLoadingCollection<DtoDongtaiListItem> DongtaiItemList
        {
            get
            {
                return _DongtaiItemListLocator(this).Value;
            }
            set
            {
                _DongtaiItemListLocator(this).SetValueAndTryNotify(value);
            }
        }
        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<DtoDongtaiListItem>>> _DongtaiItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<DtoDongtaiListItem>>("DongtaiItemList", model => model.Initialize("DongtaiItemList", ref model._DongtaiItemList, ref _DongtaiItemListLocator, _DongtaiItemListDefaultValueFactory));
        /// <summary>
        /// Replaced in the constructor with a collection bound to GetDongtaiItemsAsync.
        /// </summary>
        static Func<IncrementalLoadingCollection<DtoDongtaiListItem>> _DongtaiItemListDefaultValueFactory = () => null;

        /// <summary>
        /// Fetches the next page of the user's activity feed for the user ID stored in app
        /// settings. It returns the page's items, with missing thumbnails filled in.
        /// </summary>
        private async Task<List<DtoDongtaiListItem>> GetDongtaiItemsAsync()
        {
            var list = new List<DtoDongtaiListItem>();
            await ExecuteTask(async () =>
            {
                // The first request passes an empty cursor; after that, the MaxCursor saved from
                // the previous non-empty page is sent.
                var response = await ServiceLocator.Instance.Resolve<ApiService>().GetDongtaiList(SingletonProvider<AppSettings>.Instance.UserID, CurrentDongtaiItem == null ? "" : CurrentDongtaiItem.MaxCursor);
                if (response.IsSuccess())
                {
                    if (response.Data.Data.Any())
                    {
                        // The saved response is replaced only when the page has items, so an empty
                        // reply keeps the old cursor and the next load asks from the same point.
                        CurrentDongtaiItem = response.Data;
                        if (response.Data.Data.Any())
                        {
                            foreach (var item in response.Data.Data)
                            {
                                if (string.IsNullOrEmpty(item.Group.ThumbUrl))
                                {
                                    // Items with a null or empty thumbnail get a local asset path,
                                    // so every row has an image source to bind.
                                    item.Group.ThumbUrl = "/Assets/Link.png";
                                }
                                list.Add(item);
                            }
                        }
                    }
                    else
                    {
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                    }
                }
            });
            return list;
        }
        #endregion

        #region Methods


        /// <summary>
        /// 当绑定的View已经Load时发生.
        /// </summary>
        /// <param name="view">绑定的View.</param>
        /// <returns></returns>
        protected override async Task OnBindedViewLoad(IView view)
        {
            // Profile loading runs inside ExecuteTask before the logout row is added and before
            // the base handler runs.
            await ExecuteTask(async () =>
            {
                await LoadUserProfileAsync();
            });

            // The empty check keeps repeated view loads from adding a second logout row.
            if (!UserInfoList.Any())
            {
                UserInfoList.Add(new CommonListItem() { Title = "注销登陆", Description = "如果用户信息过期请注销后重新登陆", TagColor= SingletonProvider<ThemeHelper>.Instance.GetRandomBrush(), ClickAction = (sm => 
                {
                    UIService_LogoutClick();
                }) });
            }
            await base.OnBindedViewLoad(view);
        }

        /// <summary>
        /// Asks for confirmation and does nothing on Cancel. On OK it clears the session ID, calls
        /// SetCookies, and then closes and disposes this view model, in that order.
        /// </summary>
        async void UIService_LogoutClick()
        {
            var result =await ServiceLocator.Instance.Resolve<UIService>().ShowMessageDialog("是否要重新登陆？", "确认注销？", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                SingletonProvider<AppSettings>.Instance.SessionID = string.Empty;
                ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
                CloseViewAndDispose();
            }
        }

        /// <summary>
        /// Each part is skipped when its data is already present, so calling this again after a
        /// full load makes no requests.
        /// </summary>
        private async Task LoadUserProfileAsync()
        {
            if (CurrentUserInfoItem == null)
            {
                var response = await ServiceLocator.Instance.Resolve<ApiService>().GetUserInfo();
                if (response.IsSuccess())
                {
                    CurrentUserInfoItem = response.Data.ToBindableItem();
                    // The user ID is saved to the settings singleton, which is where
                    // GetDongtaiItemsAsync reads it when it requests the activity feed.
                    SingletonProvider<AppSettings>.Instance.UserID = CurrentUserInfoItem.UserId;
                }
                else
                {
                    // On failure the item stays null, so the next view load retries the profile
                    // request.
                    ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "获取用户信息失败，请注销后重新登陆");
                }
            }

            // The subscription request runs whether or not the profile request succeeded; it is
            // skipped only while the list already has items.
            if (!SubscribedMediaItemList.Any())
            {
                var response = await ServiceLocator.Instance.Resolve<ApiService>().GetSubscriptionMediaList();
                if (response.IsSuccess())
                {
                    foreach (var item in response.Data.Data)
                    {
                        SubscribedMediaItemList.Add(item.ToBindableItem());
                    }
                }
            }
        }
    }
    #endregion
}
