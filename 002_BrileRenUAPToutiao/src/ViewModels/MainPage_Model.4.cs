/*
 * On the first view load, this fetches device and install IDs when none are stored, sets API
 * cookies and subscribes commands; the category lists are then filled on every load.
 * LoadUserCategoryList builds the user's tabs from a cached file or a built-in default set, and
 * gives each tab an incremental article collection fed by GetItemsAsync. It then fills the full
 * category list from a second cache file or from the API. It keeps as unselected only the
 * categories whose Category code matches no user tab, so the user tabs must be filled first. Last,
 * it reconciles the "news_local" entry's name with the stored user city.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using System.Reactive.Linq;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Services;
using BrileRen.UAP.Toutiao.Service;
using Windows.ApplicationModel;
using ConnectQQSDK;
using Newtonsoft.Json;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Common;
using Coding4Fun.Toolkit.Controls;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    public partial class MainPage_Model : ViewModelBase<MainPage_Model>
    {
        protected override async Task OnBindedViewLoad(MVVMSidekick.Views.IView view)
        {
            await base.OnBindedViewLoad(view);
            // IsLoaded limits setup to the first load. The category step below runs on every load,
            // but it adds nothing once its lists are filled.
            if (!IsLoaded)
            {
                // IDs are requested only while DeviceID is empty. If the config call returns null,
                // both IDs stay unset and the next first load asks again.
                if (string.IsNullOrEmpty(AppSettings.Instance.DeviceID))
                {
                    var config = await ServiceLocator.Instance.Resolve<ApiService>().AppLogConfig();
                    if (config != null)
                    {
                        AppSettings.Instance.DeviceID = config.DeveiceId;
                        AppSettings.Instance.InstallID = config.InstallId;
                    }
                }
                ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
                SubscribeCommand();
                IsLoaded = true;
            }
            await ExecuteTask(LoadUserCategoryList, true);
        }

        async Task LoadUserCategoryList()
        {
            // The tabs are built only while the list is empty, so a repeated view load does not
            // add duplicate tabs.
            if (UserCategoryItemList.Count == 0)
            {
                var cachaItems = await FileHelper.Instance.Open<List<DtoCategoryItem>>("UserCategoryItemList4.dat");
                // A missing or empty cache falls back to seven default categories, the first of
                // which has an empty Category code. The defaults are saved, so the next launch
                // reads them from the file.
                if (cachaItems == null || !cachaItems.Any())
                {
                    cachaItems = new List<DtoCategoryItem>();
                    cachaItems.Add(new DtoCategoryItem() { Name = "推荐", Category = "" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "热点", Category = "news_hot" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "社会", Category = "news_society" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "娱乐", Category = "news_entertainment" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "数码", Category = "digital" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "段子", Category = "essay_joke" });
                    cachaItems.Add(new DtoCategoryItem() { Name = "美女", Category = "image_ppmm" });
                    await FileHelper.Instance.Save("UserCategoryItemList4.dat", cachaItems);
                }

                // After the fallback above this is always true. It only guards the loop.
                if (cachaItems != null && cachaItems.Any())
                {
                    foreach (var item in cachaItems)
                    {
                        var category =
                            new UserCategoryItem()
                            {
                                CurrentCategoryItem = item.ToBindableItem(),
                                MaxBehotTime = string.Empty,
                                MinBehotTime = string.Empty,
                            };
                        // The lambda captures this iteration's category, so each tab pages its own
                        // articles. The requested count is ignored; GetItemsAsync works from the
                        // category alone.
                        category.ArticleItemList = new IncrementalLoadingCollection<DtoArticleListItem>(async count => await this.GetItemsAsync(category));
                        this.UserCategoryItemList.Add(category);
                        //增加选择的Item
                        var selectItem = new CategorySelectedItem()
                        {
                            CurrentCategoryItem = item.ToBindableItem(),
                            IsEditMode = false,
                        };
                        // Each cached item feeds two lists: a tab in UserCategoryItemList and an
                        // entry in SelectedCategoryItemList, built from a separate ToBindableItem
                        // call. That is why the city rename below updates each list on its own.
                        this.SelectedCategoryItemList.Add(selectItem);
                    }

                }
            }

            if (AllCategoryItemList.Count == 0)
            {
                var cachaItems = await FileHelper.Instance.Open<List<DtoCategoryItem>>("CategoryItemList4.dat");
                // Categories are matched by Category code. For example, if the cache holds
                // "news_hot" and "digital" and the tabs hold only "news_hot", then only "digital"
                // is added to NoSelectedCategoryItemList.
                if (cachaItems != null && cachaItems.Any())
                {
                    foreach (var item in cachaItems)
                    {
                        AllCategoryItemList.Add(item.ToBindableItem());
                    }
                    //筛选出未选择的订阅
                    foreach (var item in cachaItems)
                    {
                        var userCurrentItem = UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Category == item.Category);
                        if (userCurrentItem == null)
                        {
                            NoSelectedCategoryItemList.Add(item.ToBindableItem());
                        }
                    }

                }
                else
                {
                    var all = new List<DtoCategoryItem>();
                    // If the response fails or has no data, all stays empty and nothing is cached.
                    // AllCategoryItemList then stays empty, so the next load calls the API again.
                    var response = await ServiceLocator.Instance.Resolve<ApiService>().GetCategoryList();
                    if (response != null && response.IsSuccess() && response.Data.Data.Any())
                    {
                        // Entries with an empty Name and those with two specific Category codes
                        // are dropped before the list is cached and shown.
                        all = response.Data.Data.Where(x => x.Name != "" && x.Category != "中国好声音" && x.Category != "news_collect").ToList();
                        await FileHelper.Instance.Save("CategoryItemList4.dat", all);
                    }


                    foreach (var item in all)
                    {
                        AllCategoryItemList.Add(item.ToBindableItem());
                        var userCurrentItem = UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Category == item.Category);
                        if (userCurrentItem == null)
                        {
                            NoSelectedCategoryItemList.Add(item.ToBindableItem());
                        }
                    }
                }

                //主要实现自定义我的城市
                if (string.IsNullOrEmpty(AppSettings.Instance.UserCity))
                {
                    if (this.AllCategoryItemList != null)
                    {
                        var localItem = this.AllCategoryItemList.FirstOrDefault(x => x.Category == "news_local");
                        if (localItem != null)
                        {
                            // If the full list has no "news_local" entry, UserCity stays empty,
                            // and this branch runs again on a later load.
                            AppSettings.Instance.UserCity = localItem.Name;
                        }
                    }
                }
                else
                {
                    var locaSelectedItem =
                        this.SelectedCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Category == "news_local");
                    if (locaSelectedItem != null)
                    {
                        // The selection editor, the full list and the tab list are renamed
                        // separately, so the tab header and the editor show the same city.
                        locaSelectedItem.CurrentCategoryItem.Name = AppSettings.Instance.UserCity;
                    }
                    var allItem = this.AllCategoryItemList.FirstOrDefault(x => x.Category == "news_local");
                    if (allItem != null)
                    {
                        allItem.Name = AppSettings.Instance.UserCity;
                    }

                    var myselectedItem = this.UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Category == "news_local");
                    if (myselectedItem != null)
                    {

                        myselectedItem.CurrentCategoryItem.Name = AppSettings.Instance.UserCity;
                    }
                }

            }
        }
    }
}
