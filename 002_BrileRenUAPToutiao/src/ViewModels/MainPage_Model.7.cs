using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.Services;
using MVVMSidekick.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using MVVMSidekick.Reactive;
using System.Reactive.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Media;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    /// <summary>
    /// MainPage的ViewModel类.
    /// </summary>
    [DataContract]
    public partial class MainPage_Model : ViewModelBase<MainPage_Model>
    {
        #region int PivotSelectedIndex Property
        /// <summary>
        /// The <see cref="PivotSelectedIndex" /> property's name.
        /// </summary>
        public static string PivotSelectedIndex_Property_Name { get { return "PivotSelectedIndex"; } }
        /// <summary>
        /// Sets and gets the PivotSelectedIndex property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// This property's value is broadcasted by the Messenger's default instance when it changes.
        /// </summary>
        private int _PivotSelectedIndex = 0;
        [DataMember]
        public int PivotSelectedIndex
        {
            get
            {
                return _PivotSelectedIndex;
            }

            set
            {
                SetProperty(ref _PivotSelectedIndex, value);

                // Each tab change starts a refresh for the newly selected category. The task is
                // not awaited, so the setter returns at once and failures are not seen here.
                UpdateDataAsync();

            }
        }
        #endregion

        #region ObservableCollection<UserCategoryItem> UserCategoryItemList Property
        /// <summary>
        /// The <see cref="UserCategoryItemList" /> property's name.
        /// </summary>
        public static string UserCategoryItemList_Property_Name { get { return "UserCategoryItemList"; } }
        /// <summary>
        /// Sets and gets the UserCategoryItemList property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// This property's value is broadcasted by the Messenger's default instance when it changes.
        /// </summary>
        private ObservableCollection<UserCategoryItem> _UserCategoryItemList = default(ObservableCollection<UserCategoryItem>);
        [DataMember]
        public ObservableCollection<UserCategoryItem> UserCategoryItemList
        {
            get
            {
                return _UserCategoryItemList;
            }

            set
            {
                SetProperty(ref _UserCategoryItemList, value);
            }
        }
        #endregion

        #region string QueryText Property
        /// <summary>
        /// The <see cref="QueryText" /> property's name.
        /// </summary>
        public static string QueryText_Property_Name { get { return "QueryText"; } }
        /// <summary>
        /// Sets and gets the QueryText property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// This property's value is broadcasted by the Messenger's default instance when it changes.
        /// </summary>
        private string _QueryText = default(string);
        [DataMember]
        public string QueryText
        {
            get
            {
                return _QueryText;
            }

            set
            {
                SetProperty(ref _QueryText, value);
            }
        }
        #endregion

        #region ElementTheme CurrentTheme
        /// <summary>
        /// The <see cref="CurrentTheme" /> property's name.
        /// </summary>
        public static string CurrentTheme_Property_Name { get { return "CurrentTheme"; } }
        /// <summary>
        /// Sets and gets the CurrentTheme property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// This property's value is broadcasted by the Messenger's default instance when it changes.
        /// </summary>
        private ElementTheme _CurrentTheme = default(ElementTheme);
        [DataMember]
        public ElementTheme CurrentTheme
        {
            get
            {
                return _CurrentTheme;
            }

            set
            {
                SetProperty(ref _CurrentTheme, value);
            }
        }
        #endregion

        #region string ToggleThemeCurrentLabel Property
        /// <summary>
        /// The <see cref="ToggleThemeCurrentLabel" /> property's name.
        /// </summary>
        public static string ToggleThemeCurrentLabel_Property_Name { get { return "ToggleThemeCurrentLabel"; } }
        /// <summary>
        /// Sets and gets the ToggleThemeCurrentLabel property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// This property's value is broadcasted by the Messenger's default instance when it changes.
        /// </summary>
        private string _ToggleThemeCurrentLabel = default(string);
        [DataMember]
        public string ToggleThemeCurrentLabel
        {
            get
            {
                return _ToggleThemeCurrentLabel;
            }

            set
            {
                SetProperty(ref _ToggleThemeCurrentLabel, value);
            }
        }
        #endregion

        /// <summary>
        /// 针对给定的X，Y 像素点坐标，单击或选择。
        /// </summary>
        internal async Task OnItemClickXYAction(double TouchX, double TouchY)
        {
            // The touch point is divided by 10 before it is passed as the menu position. The
            // result is the index of the chosen entry, in the order the entries are listed.
            var res = await View.ContextMenuPopupAsync(new Point(TouchX / 10, TouchY / 10), new PopupItem("复制标题"), new PopupItem("复制链接"), new PopupItem("分享标题"), new PopupItem("分享链接"));
            switch (res)
            {
                // Only the two copy entries show a confirmation toast. The share entries and a
                // dismissed menu do nothing.
                case 0:
                    SingletonProvider<UIService>.Instance.GeneralToast.ShowToastPrompt(ConstHelper.AppTitle, ConstHelper.TitleCopyedSucess);
                    break;
                case 1:
                    SingletonProvider<UIService>.Instance.GeneralToast.ShowToastPrompt(ConstHelper.AppTitle, ConstHelper.UrlCopyedSucess);
                    break;
                case 2:
                    break;
                default:
                    break;
            }
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);
        }

        protected override Task OnBindedViewHandeShaked(object sender, ViewModelUpdatedEventArgs e)
        {
            return base.OnBindedViewHandeShaked(sender, e);
        }

        protected override void OnBindedViewHandeShakedFail(Exception exception)
        {
            base.OnBindedViewHandeShakedFail(exception);
        }

        /// <summary>
        /// UpdateData the specified channel index.
        /// </summary>
        async Task UpdateDataAsync()
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            // The index is read after the yield so the refresh runs for the tab that is selected
            // now. An index at or past the list length does nothing.
            var i = PivotSelectedIndex;
            if (i < UserCategoryItemList.Count())
            {
                var item = UserCategoryItemList[i];

                // A list with items gets a refresh for newer articles. An empty list is
                // initialised and given its first page instead.
                if (item.ArticleItemList.Any())
                {
                    // The stored min time goes to the service as the point to fetch newer articles
                    // from.
                    var newItem = await ServiceLocator.Instance.Resolve<ApiService>().GetArticleListByMinBeHotTime(item.CurrentCategoryItem.Category, item.MinBehotTime);

                    if (newItem.IsSuccess())
                    {
                        if (newItem.Data.Any())
                        {

                            var temp = newItem.Data.Where(x => x.IsNormalArticleListItem());
                            // Both sides use the last normal item: the fetch is treated as the
                            // older edge of the new batch. If that is more than five minutes after
                            // the stored min time, or the list already holds over 100 entries, the
                            // list is cleared so the new batch is not stacked above a gap. This
                            // throws if the batch has no normal items, since LastOrDefault then
                            // yields null.
                            if (temp.LastOrDefault().BehotTime - DateTimeHelper.ConvertTimestampToDateTime(double.Parse(item.MinBehotTime)) > new TimeSpan(0, 5, 0) || item.ArticleItemList.Count > 100)
                            {
                                item.ArticleItemList.Clear();
                                // After a clear, the max time restarts from the oldest item of the
                                // new batch, so later loads continue below it.
                                item.MaxBehotTime = DateTimeHelper.ConvertDateTimeToTimestamp(temp.LastOrDefault().BehotTime).ToString();
                            }
                            // The first normal item becomes the new min time, which the next
                            // refresh sends to fetch anything newer. MinBehotTime must stay a
                            // numeric timestamp string, because it is read back with double.Parse
                            // above.
                            item.MinBehotTime = DateTimeHelper.ConvertDateTimeToTimestamp(temp.FirstOrDefault().BehotTime).ToString();
                            var i2 = 0;
                            // Inserting at a rising index keeps the batch in its fetched order at
                            // the top, ahead of the older items. For example, items A, B, C land
                            // at 0, 1, 2.
                            foreach (var tong in temp)
                            {
                                item.ArticleItemList.Insert(i2, tong);
                                i2++;
                            }

                            // An ad entry goes right after the new batch only when more than 8
                            // normal items arrived, no ad was clicked today, and ads are enabled.
                            if (temp.Count() > 8 && SingletonProvider<CommonAppSettings>.Instance.AdClickDateTime.Date != DateTime.Now.Date && SingletonProvider<CommonAppSettings>.Instance.IsEnableAd)
                            {
                                item.ArticleItemList.Insert(i2, new DtoArticleListItem() { IsAd = true });
                            }

                            // Setting 1 and then 0 ensures the value really changes, so a view
                            // bound to ScrollToIndex scrolls back to the top even if it was
                            // already 0.
                            item.ScrollToIndex = 1;
                            item.ScrollToIndex = 0;
                        }
                        else
                        {
                            // A successful call with no data means there is nothing newer, so the
                            // list is left unchanged.
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更新，休息一会儿");
                        }


                    }
                    else
                    {
                        // On a failed call the list and the stored times are kept, so a retry uses
                        // the same min time.
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "网络错误，请稍后再试");
                    }

                }
                else
                {
                    // Init must run before LoadMoreItemsAsync so the incremental list starts from
                    // its first page.
                    item.ArticleItemList.Init();
                    await item.ArticleItemList.LoadMoreItemsAsync(1);
                }
            }
        }

        /// <summary>
        /// Uses lambda expressions to define Commands and delegate them to ViewModel.
        /// 使用Lambda表达式来定义命令并把他们代理到ViewModel.
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> SetCommands()
        {
            // The first load of the pivot fills the selected category even before the selection
            // has changed.
            Commands[PivotLoadedEvent].Subscribe(
                async e =>
                {
                    await UpdateDataAsync();

                }
                );


            Commands[PageBackRequestedEvent].Subscribe(
             async e =>
             {
                 // 如果没有更多的页面可以回退，我们离开应用，将剩余的控制交给系统
                 if (ServiceLocator.Instance.Resolve<UINavigationService>().CanGoBack() == false)
                 {
                     return;

                 }
             }
            );

            Commands[ThemeToggleClickEvent].Subscribe(
             async e =>
             {
                 await MVVMSidekick.Utilities.TaskExHelper.Yield();

                 // Dark and Default both switch to Light. Any other value switches to Dark, so the
                 // button always moves between the two explicit themes.
                 switch (CurrentTheme)
                 {
                     case ElementTheme.Dark:
                     case ElementTheme.Default:
                         resource.Label = "日间模式";
                         CurrentTheme = ElementTheme.Light;
                         resource.Icon = new FontIcon() { FontFamily = fontAwesomeFontFamily, Glyph = "\uF185" };
                         // The choice is stored in settings as well as on the view model, so it
                         // can outlast this page.
                         SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = ElementTheme.Light;
                         var rootFrame = Window.Current.Content as Frame;
                         if (rootFrame != null)
                         {
                             // The theme is applied on the root frame so every page hosted in it
                             // changes look. The background brush is read again after the theme
                             // change so the frame picks up the brush for the new theme.
                             rootFrame.RequestedTheme = ElementTheme.Light;
                             rootFrame.Background = Application.Current.Resources["PhoneBackgroundBrush"] as SolidColorBrush;
                         }
                         break;
                     default:
                         resource.Label = "夜间模式";
                         resource.Icon = new FontIcon() { FontFamily = fontAwesomeFontFamily, Glyph = "\uF186" };
                         CurrentTheme = ElementTheme.Dark;
                         SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = ElementTheme.Dark;
                         var rootFrame2 = Window.Current.Content as Frame;
                         if (rootFrame2 != null)
                         {
                             rootFrame2.RequestedTheme = ElementTheme.Dark;
                             rootFrame2.Background = Application.Current.Resources["PhoneBackgroundBrush"] as SolidColorBrush;
                         }
                         break;
                 }
             });

            Commands[ShowAboutPageEvent].Subscribe(
                 async e =>
                 {
                     await MVVMSidekick.Utilities.TaskExHelper.Yield();
                     await StageManager.DefaultStage.Show<AboutPage_Model>(new AboutPage_Model());

                 });

            Commands[ShowUserCenterPageEvent].Subscribe(
                async e =>
                {
                    await MVVMSidekick.Utilities.TaskExHelper.Yield();
                    // An empty or null session id counts as logged out and opens the login page.
                    // Any other value opens the profile page.
                    if (string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.SessionID))
                    {
                        await StageManager.DefaultStage.Show<UserLoginPage_Model>(new UserLoginPage_Model());
                    }
                    else
                    {
                        await StageManager.DefaultStage.Show<UserProfilePage_Model>(new UserProfilePage_Model());
                    }

                });

            Commands[ShowSearchPageEvent].Subscribe(
                async e =>
                {
                    await MVVMSidekick.Utilities.TaskExHelper.Yield();
                    await StageManager.DefaultStage.Show<SearchPage_Model>(new SearchPage_Model());

                });

            // Returning true reports that the commands were set up.
            return await Task.FromResult(true);
        }
    }
}
