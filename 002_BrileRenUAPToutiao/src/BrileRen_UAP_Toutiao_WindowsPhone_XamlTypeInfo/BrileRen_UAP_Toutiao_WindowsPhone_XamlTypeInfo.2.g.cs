#pragma warning disable 1591

namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_52_DtoArticleListItem_DiggCount(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.DiggCount;
        }
        private void set_52_DtoArticleListItem_DiggCount(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.DiggCount = (string)(Value);
        }
        private object get_53_DtoArticleListItem_BehotTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.BehotTime;
        }
        private void set_53_DtoArticleListItem_BehotTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.BehotTime = (global::System.DateTime)(Value);
        }
        private object get_54_DtoArticleListItem_PreloadWeb(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.PreloadWeb;
        }
        private void set_54_DtoArticleListItem_PreloadWeb(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.PreloadWeb = (string)(Value);
        }
        private object get_55_DtoArticleListItem_UserRepin(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.UserRepin;
        }
        private void set_55_DtoArticleListItem_UserRepin(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.UserRepin = (string)(Value);
        }
        private object get_56_DtoArticleListItem_HasImage(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.HasImage;
        }
        private void set_56_DtoArticleListItem_HasImage(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.HasImage = (bool)(Value);
        }
        private object get_57_DtoArticleListItem_GroupId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.GroupId;
        }
        private void set_57_DtoArticleListItem_GroupId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.GroupId = (string)(Value);
        }
        private object get_58_DtoArticleListItem_MiddleImage(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.MiddleImage;
        }
        private void set_58_DtoArticleListItem_MiddleImage(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.MiddleImage = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)(Value);
        }
        private object get_59_DtoArticleListItem_DisplayTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.DisplayTime;
        }
        private void set_59_DtoArticleListItem_DisplayTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.DisplayTime = (global::System.Nullable<global::System.DateTime>)(Value);
        }
        private object get_60_DtoArticleListItem_UserId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.UserId;
        }
        private void set_60_DtoArticleListItem_UserId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.UserId = (string)(Value);
        }
        private object get_61_DtoArticleListItem_ScreenName(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.ScreenName;
        }
        private void set_61_DtoArticleListItem_ScreenName(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.ScreenName = (string)(Value);
        }
        private object get_62_DtoArticleListItem_CreateTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.CreateTime;
        }
        private void set_62_DtoArticleListItem_CreateTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.CreateTime = (global::System.Nullable<global::System.DateTime>)(Value);
        }
        private object get_63_DtoArticleListItem_LabelStyle(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.LabelStyle;
        }
        private void set_63_DtoArticleListItem_LabelStyle(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.LabelStyle = (string)(Value);
        }
        private object get_64_DtoArticleListItem_Content(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.Content;
        }
        private void set_64_DtoArticleListItem_Content(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.Content = (string)(Value);
        }
        private object get_65_DtoArticleListItem_AvatarUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.AvatarUrl;
        }
        private void set_65_DtoArticleListItem_AvatarUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.AvatarUrl = (string)(Value);
        }
        private object get_66_DtoArticleListItem_GroupFlags(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.GroupFlags;
        }
        private void set_66_DtoArticleListItem_GroupFlags(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.GroupFlags = (string)(Value);
        }
        private object get_67_DtoArticleListItem_CellType(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.CellType;
        }
        private void set_67_DtoArticleListItem_CellType(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.CellType = (string)(Value);
        }
        private object get_68_DtoArticleListItem_Label(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.Label;
        }
        private void set_68_DtoArticleListItem_Label(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.Label = (string)(Value);
        }
        private object get_69_DtoArticleListItem_LargeImage(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.LargeImage;
        }
        private void set_69_DtoArticleListItem_LargeImage(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.LargeImage = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)(Value);
        }
        private object get_70_DtoArticleListItem_UserVerified(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.UserVerified;
        }
        private void set_70_DtoArticleListItem_UserVerified(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.UserVerified = (bool)(Value);
        }
        private object get_71_DtoArticleListItem_IsAd(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            return that.IsAd;
        }
        private void set_71_DtoArticleListItem_IsAd(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = ((global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)(instance));
            that.IsAd = (bool)(Value);
        }
        private object get_72_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).BindableInstanceId;
        }
        private object get_73_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).Error;
        }
        private object get_74_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)(instance));
            return that.HasErrors;
        }
        private object get_75_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter;
        }
        private void set_75_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)(instance));
            ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)(Value);
        }
        private object get_76_BindableBase_IsValidationActivated(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase that = ((global::MVVMSidekick.ViewModels.BindableBase)(instance));
            return that.IsValidationActivated;
        }
        private void set_76_BindableBase_IsValidationActivated(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase that = ((global::MVVMSidekick.ViewModels.BindableBase)(instance));
            that.IsValidationActivated = (bool)(Value);
        }
        private object get_77_BindableBase_IsNotificationActivated(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase that = ((global::MVVMSidekick.ViewModels.BindableBase)(instance));
            return that.IsNotificationActivated;
        }
        private void set_77_BindableBase_IsNotificationActivated(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase that = ((global::MVVMSidekick.ViewModels.BindableBase)(instance));
            that.IsNotificationActivated = (bool)(Value);
        }
        private object get_78_DisposeGroupBase_DisposeInfoList(object instance)
        {
            global::MVVMSidekick.ViewModels.DisposeGroupBase that = ((global::MVVMSidekick.ViewModels.DisposeGroupBase)(instance));
            return that.DisposeInfoList;
        }
        private object get_79_DisposeEntry_CallingCodeContext(object instance)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            return that.CallingCodeContext;
        }
        private void set_79_DisposeEntry_CallingCodeContext(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            that.CallingCodeContext = (global::MVVMSidekick.Utilities.CallingCodeContext)(Value);
        }
        private object get_80_DisposeEntry_IsNeedCheckOnFinalizer(object instance)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            return that.IsNeedCheckOnFinalizer;
        }
        private void set_80_DisposeEntry_IsNeedCheckOnFinalizer(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            that.IsNeedCheckOnFinalizer = (bool)(Value);
        }
        private object get_81_DisposeEntry_Exception(object instance)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            return that.Exception;
        }
        private void set_81_DisposeEntry_Exception(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            that.Exception = (global::System.Exception)(Value);
        }
        private object get_82_DisposeEntry_Action(object instance)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            return that.Action;
        }
        private void set_82_DisposeEntry_Action(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.DisposeEntry that = ((global::MVVMSidekick.ViewModels.DisposeEntry)(instance));
            that.Action = (global::System.Action)(Value);
        }
        private object get_83_MainPage_Model_AllCategoryItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.AllCategoryItemList;
        }
        private void set_83_MainPage_Model_AllCategoryItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.AllCategoryItemList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(Value);
        }
        private object get_84_CategoryItem_Category(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            return that.Category;
        }
        private void set_84_CategoryItem_Category(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            that.Category = (string)(Value);
        }
        private object get_85_CategoryItem_Name(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            return that.Name;
        }
        private void set_85_CategoryItem_Name(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            that.Name = (string)(Value);
        }
        private object get_86_CategoryItem_Type(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            return that.Type;
        }
        private void set_86_CategoryItem_Type(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            that.Type = (string)(Value);
        }
        private object get_87_CategoryItem_TagColor(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            return that.TagColor;
        }
        private void set_87_CategoryItem_TagColor(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategoryItem that = ((global::BrileRen.UAP.Toutiao.Models.CategoryItem)(instance));
            that.TagColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)(Value);
        }
        private object get_88_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).BindableInstanceId;
        }
        private object get_89_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).Error;
        }
        private object get_90_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(instance));
            return that.HasErrors;
        }
        private object get_91_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter;
        }
        private void set_91_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(instance));
            ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)(Value);
        }
        private object get_92_MainPage_Model_SelectedCategoryItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.SelectedCategoryItemList;
        }
        private void set_92_MainPage_Model_SelectedCategoryItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.SelectedCategoryItemList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(Value);
        }
        private object get_93_CategorySelectedItem_CurrentCategoryItem(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem that = ((global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem)(instance));
            return that.CurrentCategoryItem;
        }
        private void set_93_CategorySelectedItem_CurrentCategoryItem(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem that = ((global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem)(instance));
            that.CurrentCategoryItem = (global::BrileRen.UAP.Toutiao.Models.CategoryItem)(Value);
        }
        private object get_94_CategorySelectedItem_IsEditMode(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem that = ((global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem)(instance));
            return that.IsEditMode;
        }
        private void set_94_CategorySelectedItem_IsEditMode(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem that = ((global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem)(instance));
            that.IsEditMode = (bool)(Value);
        }
        private object get_95_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).BindableInstanceId;
        }
        private object get_96_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).Error;
        }
        private object get_97_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(instance));
            return that.HasErrors;
        }
        private object get_98_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(instance));
            return ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter;
        }
        private void set_98_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>)(instance));
            ((global::MVVMSidekick.ViewModels.BindableBase)(that)).LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)(Value);
        }
        private object get_99_MainPage_Model_NoSelectedCategoryItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.NoSelectedCategoryItemList;
        }
        private void set_99_MainPage_Model_NoSelectedCategoryItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.NoSelectedCategoryItemList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CategoryItem>)(Value);
        }
        private object get_100_MainPage_Model_IsShowSelectCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.IsShowSelectCategory;
        }
        private void set_100_MainPage_Model_IsShowSelectCategory(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.IsShowSelectCategory = (bool)(Value);
        }
        private object get_101_MainPage_Model_IsEnabledEditCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.IsEnabledEditCategory;
        }
        private void set_101_MainPage_Model_IsEnabledEditCategory(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.IsEnabledEditCategory = (bool)(Value);
        }
        private object get_102_MainPage_Model_IsEnabledReorderCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.IsEnabledReorderCategory;
        }
        private void set_102_MainPage_Model_IsEnabledReorderCategory(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.IsEnabledReorderCategory = (bool)(Value);
        }
        private object get_103_MainPage_Model_CurrentCategoryListReorderMode(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.CurrentCategoryListReorderMode;
        }
        private void set_103_MainPage_Model_CurrentCategoryListReorderMode(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.CurrentCategoryListReorderMode = (global::Windows.UI.Xaml.Controls.ListViewReorderMode)(Value);
        }
        private object get_104_MainPage_Model_HasChanged(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.HasChanged;
        }
        private void set_104_MainPage_Model_HasChanged(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.HasChanged = (bool)(Value);
        }
        private object get_105_MainPage_Model_CommandSelectCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.CommandSelectCategory;
        }
        private void set_105_MainPage_Model_CommandSelectCategory(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.CommandSelectCategory = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)(Value);
        }
        private object get_106_MainPage_Model_CommandEditCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.CommandEditCategory;
        }
        private void set_106_MainPage_Model_CommandEditCategory(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            that.CommandEditCategory = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)(Value);
        }
        private object get_107_MainPage_Model_CommandReorderCategory(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = ((global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)(instance));
            return that.CommandReorderCategory;
        }
    }
}

#pragma warning restore 1591
