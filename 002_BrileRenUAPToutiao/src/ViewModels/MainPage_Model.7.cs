/*
 * Handles the main page's commands. Refreshing takes the selected pivot channel and asks the API
 * service for articles using the channel's stored MinBehotTime. It then puts the normal articles
 * at the top of the list, updates the stored timestamps, and may add an ad placeholder. The theme
 * switch flips between light and dark, saves the choice in CommonAppSettings and applies it to the
 * root Frame. The navigation methods each show a page through StageManager.DefaultStage, and every
 * method first awaits TaskExHelper.Yield.
 */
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
    public partial class MainPage_Model : ViewModelBase<MainPage_Model>
    {
        /// <summary>
        /// UpdateData the specified channel index.
        /// </summary>
        async Task UpdateDataAsync()
        {
            // Yielding first makes the rest of the method run as a continuation instead of running
            // synchronously inside the caller.
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            var i = PivotSelectedIndex;
            // An index at or past the number of channels does nothing.
            if (i < UserCategoryItemList.Count())
            {
                var item = UserCategoryItemList[i];

                // An empty list has not been loaded yet, so it gets a first page instead of a
                // refresh.
                if (item.ArticleItemList.Any())
                {
                    var newItem = await ServiceLocator.Instance.Resolve<ApiService>().GetArticleListByMinBeHotTime(item.CurrentCategoryItem.Category, item.MinBehotTime);

                    if (newItem.IsSuccess())
                    {
                        if (newItem.Data.Any(x => x.IsNormalArticleListItem()))
                        {

                            // temp is a deferred query, so the later LastOrDefault,
                            // FirstOrDefault, Count and foreach calls each filter newItem.Data
                            // again. Filtering keeps items that are not normal articles out of the
                            // timestamps and out of the list.
                            var temp = newItem.Data.Where(x => x.IsNormalArticleListItem());
                            // Both sides use the last normal item: the fetch is treated as the
                            // older edge of the new batch. If that is more than five minutes after
                            // the stored min time, or the list already holds over 100 entries, the
                            // list is cleared so the new batch is not stacked above a gap.
                            if (temp.LastOrDefault().BehotTime - DateTimeHelper.ConvertTimestampToDateTime(double.Parse(item.MinBehotTime)) > new TimeSpan(0, 5, 0) || item.ArticleItemList.Count > 100)
                            {
                                item.ArticleItemList.Clear();
                                // Once the list is cleared, MaxBehotTime restarts at the last
                                // normal item of this batch, so the stored range matches only what
                                // is now shown.
                                item.MaxBehotTime = DateTimeHelper.ConvertDateTimeToTimestamp(temp.LastOrDefault().BehotTime).ToString();
                            }
                            // The first normal item's timestamp becomes the MinBehotTime that the
                            // next refresh sends to GetArticleListByMinBeHotTime.
                            item.MinBehotTime = DateTimeHelper.ConvertDateTimeToTimestamp(temp.FirstOrDefault().BehotTime).ToString();
                            // The insert index grows with each item, so the batch keeps its order
                            // above the old entries. For example, A, B, C go to 0, 1, 2, not C, B,
                            // A.
                            var i2 = 0;
                            foreach (var tong in temp)
                            {
                                item.ArticleItemList.Insert(i2, tong);
                                i2++;
                            }

                            // The ad placeholder goes straight after the batch, at index i2. It is
                            // added only for more than 8 normal items, with ads enabled and no ad
                            // click recorded today. For example, with 10 items it lands at index
                            // 10.
                            if (temp.Count() > 8 && SingletonProvider<CommonAppSettings>.Instance.AdClickDateTime.Date != DateTime.Now.Date && SingletonProvider<CommonAppSettings>.Instance.IsEnableAd)
                            {
                                item.ArticleItemList.Insert(i2, new DtoArticleListItem() { IsAd = true });
                            }

                            // Setting 1 and then 0 makes the final assignment of 0 a real change
                            // from the value before it, even when the index was already 0.
                            item.ScrollToIndex = 1;
                            item.ScrollToIndex = 0;
                        }
                        else
                        {
                            // A successful call with no normal articles means there is nothing
                            // newer to show, so the list is left unchanged.
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更新，休息一会儿");
                        }


                    }
                    else
                    {
                        // On a failed request the list and its timestamps are left as they were.
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "网络错误，请稍后再试");
                    }

                }
                else
                {
                    // The list is initialised first, then its incremental loader is asked for one
                    // item, which fills the first batch.
                    item.ArticleItemList.Init();
                    await item.ArticleItemList.LoadMoreItemsAsync(1);
                }
            }
        }

        /// <summary>
        /// 切换日间/夜间模式：保存设置，更新绑定的主题、根Frame的主题和按钮的文字与图标
        /// </summary>
        async Task ExecuteSetCustomThemeAsync(AppBarItem resource, FontFamily fontAwesomeFontFamily)
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();

            // Dark and Default both switch to Light, and any other value switches to Dark, so
            // Default is treated as dark.
            switch (CurrentTheme)
            {
                case ElementTheme.Dark:
                case ElementTheme.Default:
                    resource.Label = "日间模式";
                    CurrentTheme = ElementTheme.Light;
                    resource.Icon = new FontIcon() { FontFamily = fontAwesomeFontFamily, Glyph = "\uF185" };
                    // Storing the choice in the shared settings singleton keeps it apart from this
                    // view model's CurrentTheme.
                    SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = ElementTheme.Light;
                    // If the window content is not a Frame, only the view model, the button and
                    // the settings change.
                    var rootFrame = Window.Current.Content as Frame;
                    if (rootFrame != null)
                    {
                        rootFrame.RequestedTheme = ElementTheme.Light;
                        // Both branches read the same PhoneBackgroundBrush resource key after
                        // setting RequestedTheme.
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
        }

        /// <summary>
        /// 跳转到关于页面
        /// </summary>
        async Task ExecuteNavToAboutAsync()
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            // Each navigation creates a new view model for the target page.
            await StageManager.DefaultStage.Show<AboutPage_Model>(new AboutPage_Model());

        }

        /// <summary>
        /// 未登录时跳转到登录页面，否则跳转到个人资料
        /// </summary>
        async Task ExecuteNavToUserProfileAsync()
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            // A null or empty SessionID counts as not logged in.
            if (string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.SessionID))
            {
                await StageManager.DefaultStage.Show<UserLoginPage_Model>(new UserLoginPage_Model());
            }
            else
            {
                await StageManager.DefaultStage.Show<UserProfilePage_Model>(new UserProfilePage_Model());
            }

        }

        /// <summary>
        /// 跳转到搜索页面
        /// </summary>
        async Task ExecuteNavToSearchAsync()
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            await StageManager.DefaultStage.Show<SearchPage_Model>(new SearchPage_Model());

        }
    }
}
