/*
 * Handles routed events and app-bar commands for the main page's channel list, comment likes,
 * media links and settings. Tapping a category either removes it from the user's selection in edit
 * mode or jumps the pivot to it otherwise. The app-bar item toggles the selection panel. Closing
 * the panel turns off edit and reorder modes and, if HasChanged is set (as a removal does), writes
 * the selected list to local storage. The edit and move handlers keep the two modes mutually
 * exclusive.
 */
using AutoMapper;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.Views;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;
using MVVMSidekick.Utilities;
using MVVMSidekick.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    public partial class MainPage_Model : MVVMSidekick.ViewModels.ViewModelBase<MainPage_Model>
    {

        async void ExequteUserCommand(MVVMSidekick.EventRouting.RouterEventData<object> e)
        {
            await TaskExHelper.Yield();

            // Removal happens only in edit mode with reorder off, and only for items whose
            // IsEditMode is true; other taps in this mode do nothing.
            if (IsEnabledEditCategory && !IsEnabledReorderCategory)
            {
                var item = e.EventData as CategorySelectedItem;
                if (item != null && item.IsEditMode)
                {
                    this.SelectedCategoryItemList.Remove(item);
                    // The removed item goes to the front of the unselected list as a new
                    // CategoryItem that copies only Category and Name.
                    var noSelectedItem = new Toutiao.Models.CategoryItem();
                    noSelectedItem.Category = item.CurrentCategoryItem.Category;
                    noSelectedItem.Name = item.CurrentCategoryItem.Name;
                    this.NoSelectedCategoryItemList.Insert(0, noSelectedItem);

                    // The user list is matched by Name here, but by Category in the navigation
                    // branch below.
                    var userItem = this.UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Name == item.CurrentCategoryItem.Name);
                    if (userItem != null)
                    {
                        this.UserCategoryItemList.Remove(userItem);
                    }

                    this.HasChanged = true;
                }
            }
            else if (!IsEnabledReorderCategory && !IsEnabledReorderCategory)
            {
                // Reached only when edit and reorder are both off, since edit-on with reorder-off
                // always takes the branch above.
                var item = e.EventData as CategorySelectedItem;
                if (item != null)
                {
                    var userItem = this.UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Category == item.CurrentCategoryItem.Category);
                    if (userItem != null)
                    {
                        // If no user category matches, the pivot index stays as it was, but
                        // CommandSelectCategory still runs.
                        this.PivotSelectedIndex = this.UserCategoryItemList.IndexOf(userItem);
                    }

                    if (this.CommandSelectCategory.CanExecute(null))
                    {
                        this.CommandSelectCategory.Execute(null);
                    }
                }
            }
        }

        async void ExequteDiggCommentCommand(RouterEventData<object> e)
        {
            var comment = e.EventData as CommentItem;
            if (comment != null)
            {
                var result = await ServiceLocator.Instance.Resolve<ApiService>().DiggComment(comment.Id);
                if (result.IsSuccess())
                {
                    int diggCount = 0;
                    // A count of "12" becomes "13". A non-numeric count leaves the comment
                    // unchanged and shows no toast, even though the server call succeeded.
                    if (int.TryParse(comment.DiggCount, out diggCount))
                    {
                        comment.DiggCount = (diggCount + 1).ToString();
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "点赞成功！", null, null);
                    }
                }
            }
        }

        async void ExequteMediaCommand(RouterEventData<object> e)
        {
            var media = e.EventData as MediaItem;
            if (media != null)
            {
                await StageManager.DefaultStage.Show(new MediaDetailPage_Model(media.MediaId), null);
            }
        }

        async Task ExequteAppBarItemCommand(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();

            // The same command both opens and closes the selection panel, depending on its current
            // visibility.
            if (this.IsShowSelectCategory)
            {
                this.IsShowSelectCategory = false;
                // Leaving the panel always ends edit and reorder modes, so it reopens in plain
                // mode.
                if (this.IsEnabledEditCategory)
                {
                    this.SetEditCategoryStatus(false);
                }
                if (this.IsEnabledReorderCategory)
                {
                    this.SetReorderCategoryStatus(false);
                }
                //保存用户频道目录
                if (this.HasChanged)
                {
                    try
                    {
                        // Each selected item's CurrentCategoryItem is mapped to DtoCategoryItem
                        // with AutoMapper and saved as a list under "UserCategoryItemList4.dat".
                        await SingletonProvider<FileHelper>.Instance.Save<List<DtoCategoryItem>>("UserCategoryItemList4.dat", this.SelectedCategoryItemList.Select(x => Mapper.DynamicMap<DtoCategoryItem>(x.CurrentCategoryItem)).ToList());
                    }
                    catch (Exception ex)
                    {
                        // Failures are only logged and reported to analytics; the user is not told
                        // the save failed.
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                        UmengSDK.UmengAnalytics.TrackException(ex, "保存用户频道目录出错");
                    }
                    finally
                    {
                        // Cleared even when the save throws, so a failed save is not retried on
                        // the next close unless another change sets the flag again.
                        this.HasChanged = false;
                    }
                }
            }
            else
            {
                this.IsShowSelectCategory = true;
            }
        }


        async Task ExequteCommandAppbarEdit(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // Parameter must be a boxed bool; any other value makes the cast throw.
            bool editCategory = (bool)e.EventArgs.Parameter;
            this.SetEditCategoryStatus(editCategory);

            // Reorder is switched off after edit is applied, whether edit was turned on or off.
            if (this.IsEnabledReorderCategory)
            {
                this.SetReorderCategoryStatus(false);
            }
        }

        async Task ExequteCommandAppbarMove(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            bool reorderCategory = (bool)e.EventArgs.Parameter;

            // Edit is cleared before reorder is applied, the reverse order of the edit handler, so
            // at most one mode stays enabled.
            if (this.IsEnabledEditCategory)
            {
                this.SetEditCategoryStatus(false);
            }

            this.SetReorderCategoryStatus(reorderCategory);
        }

        async Task ExequteSettingsCommand(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();

            ObservableCollection<CategorySelectedItem> selectedCategoryItemList = new ObservableCollection<CategorySelectedItem>();
            foreach (var item in this.UserCategoryItemList)
            {
                var selectItem = new CategorySelectedItem();
                selectItem.CurrentCategoryItem = item.CurrentCategoryItem;
                selectItem.IsEditMode = true;
                selectedCategoryItemList.Add(selectItem);
            }
            //跳转到设置页面
            await StageManager.DefaultStage.Show(new SettingsPage_Model(), null);
        }

    }
}
