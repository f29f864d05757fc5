/*
 * Pages articles for the main page's categories and handles its routed clicks. GetItemsAsync
 * fetches one page for a category and keeps a per-category time cursor (MaxBehotTime,
 * MinBehotTime) so the next call continues from where the last one stopped. OnBindCommand moves a
 * category from the unselected list to the selected list and gives it an incremental collection
 * that calls GetItemsAsync. The other handlers open an article detail page or launch a store link
 * for the clicked item.
 */
using System;
using System.Runtime.Serialization;
using BrileRen.UAP.Toutiao.Views;
using MVVMSidekick;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Utilities;
using BrileRen.UAP.Toutiao.Service;
using System.Collections.Generic;
using BrileRen.UAP.Common.Models.Dto;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Common.Data;
using System.Threading.Tasks;
using BrileRen.UAP.Toutiao.Models;
using System.Diagnostics;
using BrileRen.UAP.Common.Utilities;
using System.Linq;
using BrileRen.UAP.Common;
using MVVMSidekick.Services;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    public partial class MainPage_Model
                : ViewModelBase<MainPage_Model>
    {

        /// <summary>
        /// Returns the normal articles older than the category's cursor, plus an optional ad
        /// placeholder, and advances the cursor as a side effect.
        /// </summary>
        async Task<IEnumerable<DtoArticleListItem>> GetItemsAsync(UserCategoryItem category)
        {
            // Stays empty and is returned as is when the call fails or returns no success.
            var list = new List<DtoArticleListItem>();
            await this.ExecuteTask(async () =>
            {
                // An empty cursor means a first load, so the current UTC time as a timestamp is
                // used to fetch the newest articles.
                var maxbehottime = "";
                if (!string.IsNullOrEmpty(category.MaxBehotTime))
                {
                    maxbehottime = category.MaxBehotTime;
                }
                else
                {
                    var now = DateTime.Now;
                    var ts = now.ToUniversalTime().ConvertDateTimeToTimestamp();
                    maxbehottime = ts.ToString();
                }
                var result = await ServiceLocator.Instance.Resolve<ApiService>().GetArticleListByMaxBeHotTime(category.CurrentCategoryItem.Category, maxbehottime);
                if (result != null && result.IsSuccess())
                {
                    if (result.Data.Any())
                    {
                        // Only items passing IsNormalArticleListItem are shown, but the cursor
                        // below is still taken from the raw result.
                        foreach (var d in result.Data.Where(x => x.IsNormalArticleListItem()).ToList())
                        {
                            list.Add(d);
                        }

                        // The ad needs at least 9 normal items. For example, 10 articles plus an
                        // ad gives 11 items, but only if the last ad click was not today and ads
                        // are enabled.
                        if (list.Count > 8)
                        {
                            var lasttime = SingletonProvider<CommonAppSettings>.Instance.AdClickDateTime;
                            if (lasttime.Date != DateTime.Now.Date && SingletonProvider<CommonAppSettings>.Instance.IsEnableAd)
                            {
                                list.Add(new DtoArticleListItem() 
                                {
                                    IsAd=true
                                });
                            }
                            
                        }

                        // The last raw item's time becomes the new upper bound, so the next page
                        // starts after it.
                        category.MaxBehotTime = result.Data.LastOrDefault().BehotTime.ConvertDateTimeToTimestamp().ToString();
                        // MinBehotTime is set only once, from the first page's newest item.
                        if (string.IsNullOrEmpty(category.MinBehotTime))
                        {
                            category.MinBehotTime = result.Data.FirstOrDefault().BehotTime.ConvertDateTimeToTimestamp().ToString();
                        }
                        Debug.WriteLine(string.Format("获取{0}频道 maxtime:{1} mintime:{2}",
                            category.CurrentCategoryItem.Name, category.MaxBehotTime, category.MinBehotTime));
                    }
                    else
                    {
                        // An empty page shows a toast and leaves both cursors unchanged.
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
                    }
                }
            }, isSupressException: true);
            return list;
        }

        private async void OnBindCommand(MVVMSidekick.EventRouting.RouterEventData<object> e)
        {
            await MVVMSidekick.Utilities.TaskExHelper.Yield();
            // Payloads that are not a CategoryItem are ignored.
            var category = e.EventData as CategoryItem;
            if (category != null)
            {
                var selectedcategory = new CategorySelectedItem();
                selectedcategory.CurrentCategoryItem = category;
                selectedcategory.IsEditMode = this.IsEnabledEditCategory;
                this.SelectedCategoryItemList.Add(selectedcategory);
                // The category is added to the selected list and removed from the unselected list,
                // so it appears in exactly one of the two.
                this.NoSelectedCategoryItemList.Remove(category);

                var userCategory = new UserCategoryItem();
                userCategory.CurrentCategoryItem = category;
                // Empty cursors make the first GetItemsAsync call start from the current time.
                userCategory.MaxBehotTime = userCategory.MinBehotTime = string.Empty;
                // The requested count is ignored; each load fetches whatever one API page returns
                // for this category.
                userCategory.ArticleItemList = new IncrementalLoadingCollection<DtoArticleListItem>(async count => await this.GetItemsAsync(userCategory));
                
                this.UserCategoryItemList.Add(userCategory);
                // Marks the category selection as modified.
                this.HasChanged = true;
            }
        }

        private async void OnBindCommand_ClickDongTai(MVVMSidekick.EventRouting.RouterEventData<object> e)
        {
            var dongtai = e.EventData as DtoDongtaiListItem;
            if (dongtai != null)
            {
                // A minimal article built from the group's id, title and type is enough to open
                // its detail page.
                var artictleitem = new DtoArticleListItem();
                artictleitem.GroupId = dongtai.Group.GroupId;
                artictleitem.Title = dongtai.Group.Title;
                artictleitem.ArticleType =dongtai.Group.ItemType;

                await StageManager.DefaultStage.Show(new Views.ViewModels.ArticleDetailPage_Model(artictleitem));
            }
        }

        private async void OnBindCommand_ClickApp(MVVMSidekick.EventRouting.RouterEventData<object> e)
        {
            var app = e.EventData as DtoAppItem;
            if (app != null)
            {
                // Builds a Windows Store protocol link from the app id and launches it.
                var appurl = new Uri(string.Format("ms-windows-store:navigate?appid={0}", app.Id));
                await Windows.System.Launcher.LaunchUriAsync(appurl);
            }
        }

        private async void OnBindCommand_ArticleItemList(MVVMSidekick.EventRouting.RouterEventData<object> e)
        {
            // Only DtoArticleListItem payloads open the detail page; other payloads do nothing.
            var artictleitem = e.EventData as DtoArticleListItem;
            if (artictleitem != null)
            {
                if (artictleitem.CellType != null && artictleitem.CellType == "3")
                {
                    await StageManager.DefaultStage.Show(new Views.ViewModels.ArticleDetailPage_Model(artictleitem));
                }
                else
                {
                    await StageManager.DefaultStage.Show(new Views.ViewModels.ArticleDetailPage_Model(artictleitem));
                }
            }
        }
    }
}
