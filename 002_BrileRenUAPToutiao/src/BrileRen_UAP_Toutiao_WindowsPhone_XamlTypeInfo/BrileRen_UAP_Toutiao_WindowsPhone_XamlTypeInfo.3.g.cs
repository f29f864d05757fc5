#pragma warning disable 1591

namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_327_ViewModelBase_IsDisposingWhenUnloadRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.IsDisposingWhenUnloadRequired;
        }
        private object get_328_ViewModelBase_StageManager(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.StageManager;
        }
        private void set_328_ViewModelBase_StageManager(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            that.StageManager = (global::MVVMSidekick.Views.StageManager)Value;
        }
        private object get_329_ViewModelBase_HaveReturnValue(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.HaveReturnValue;
        }
        private object get_330_ViewModelBase_IsUIBusy(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.IsUIBusy;
        }
        private void set_330_ViewModelBase_IsUIBusy(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            that.IsUIBusy = (bool)Value;
        }
        private object get_331_ViewModelBase_Dispatcher(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.Dispatcher;
        }
        private object get_332_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.BindableInstanceId;
        }
        private object get_333_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.Error;
        }
        private object get_334_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.HasErrors;
        }
        private object get_335_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            return that.LocalEventRouter;
        }
        private void set_335_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>)instance);
            that.LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)Value;
        }
        private object get_336_MediaDetailPage_NavigationHelper(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.MediaDetailPage that = ((global::BrileRen.UAP.Toutiao.Views.MediaDetailPage)instance);
            return that.NavigationHelper;
        }
        private object get_337_SearchPage_Model_CurrentTheme(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            return that.CurrentTheme;
        }
        private void set_337_SearchPage_Model_CurrentTheme(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            that.CurrentTheme = (global::Windows.UI.Xaml.ElementTheme)Value;
        }
        private object get_338_SearchPage_Model_CurrentPageIndex(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            return that.CurrentPageIndex;
        }
        private void set_338_SearchPage_Model_CurrentPageIndex(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            that.CurrentPageIndex = (int)Value;
        }
        private object get_339_SearchPage_Model_SearchText(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            return that.SearchText;
        }
        private void set_339_SearchPage_Model_SearchText(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            that.SearchText = (string)Value;
        }
        private object get_340_SearchPage_Model_ArticleItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            return that.ArticleItemList;
        }
        private void set_340_SearchPage_Model_ArticleItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            that.ArticleItemList = (global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>)Value;
        }
        private object get_341_SearchPage_Model_CommandSearch(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            return that.CommandSearch;
        }
        private void set_341_SearchPage_Model_CommandSearch(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model)instance);
            that.CommandSearch = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)Value;
        }
        private object get_342_ViewModelBase_UnbindDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.UnbindDisposeGroup;
        }
        private object get_343_ViewModelBase_UnloadDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.UnloadDisposeGroup;
        }
        private object get_344_ViewModelBase_IsDisposingWhenUnbindRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.IsDisposingWhenUnbindRequired;
        }
        private object get_345_ViewModelBase_IsDisposingWhenUnloadRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.IsDisposingWhenUnloadRequired;
        }
        private object get_346_ViewModelBase_StageManager(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.StageManager;
        }
        private void set_346_ViewModelBase_StageManager(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            that.StageManager = (global::MVVMSidekick.Views.StageManager)Value;
        }
        private object get_347_ViewModelBase_HaveReturnValue(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.HaveReturnValue;
        }
        private object get_348_ViewModelBase_IsUIBusy(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.IsUIBusy;
        }
        private void set_348_ViewModelBase_IsUIBusy(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            that.IsUIBusy = (bool)Value;
        }
        private object get_349_ViewModelBase_Dispatcher(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.Dispatcher;
        }
        private object get_350_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.BindableInstanceId;
        }
        private object get_351_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.Error;
        }
        private object get_352_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.HasErrors;
        }
        private object get_353_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            return that.LocalEventRouter;
        }
        private void set_353_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>)instance);
            that.LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)Value;
        }
        private object get_354_SearchPage_NavigationHelper(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.SearchPage that = ((global::BrileRen.UAP.Toutiao.Views.SearchPage)instance);
            return that.NavigationHelper;
        }
        private object get_355_SettingsPage_Model_CurrentTheme(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CurrentTheme;
        }
        private void set_355_SettingsPage_Model_CurrentTheme(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CurrentTheme = (global::Windows.UI.Xaml.ElementTheme)Value;
        }
        private object get_356_SettingsPage_Model_IsShowStatusBar(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.IsShowStatusBar;
        }
        private void set_356_SettingsPage_Model_IsShowStatusBar(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.IsShowStatusBar = (bool)Value;
        }
        private object get_357_SettingsPage_Model_IsEnableDoubleBackKeyPressToExit(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.IsEnableDoubleBackKeyPressToExit;
        }
        private void set_357_SettingsPage_Model_IsEnableDoubleBackKeyPressToExit(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.IsEnableDoubleBackKeyPressToExit = (bool)Value;
        }
        private object get_358_SettingsPage_Model_IsCompletelyExit(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.IsCompletelyExit;
        }
        private void set_358_SettingsPage_Model_IsCompletelyExit(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.IsCompletelyExit = (bool)Value;
        }
        private object get_359_SettingsPage_Model_IsEnableCardMode(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.IsEnableCardMode;
        }
        private void set_359_SettingsPage_Model_IsEnableCardMode(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.IsEnableCardMode = (bool)Value;
        }
        private object get_360_SettingsPage_Model_IsEnableSaveTrafficMode(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.IsEnableSaveTrafficMode;
        }
        private void set_360_SettingsPage_Model_IsEnableSaveTrafficMode(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.IsEnableSaveTrafficMode = (bool)Value;
        }
        private object get_361_SettingsPage_Model_CurrentUserCity(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CurrentUserCity;
        }
        private void set_361_SettingsPage_Model_CurrentUserCity(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CurrentUserCity = (string)Value;
        }
        private object get_362_SettingsPage_Model_CityItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CityItemList;
        }
        private void set_362_SettingsPage_Model_CityItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CityItemList = (global::System.Collections.ObjectModel.ObservableCollection<string>)Value;
        }
        private object get_363_SettingsPage_Model_CommandResetAppId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CommandResetAppId;
        }
        private void set_363_SettingsPage_Model_CommandResetAppId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CommandResetAppId = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)Value;
        }
        private object get_364_SettingsPage_Model_CurrentFileCacheSize(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CurrentFileCacheSize;
        }
        private void set_364_SettingsPage_Model_CurrentFileCacheSize(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CurrentFileCacheSize = (string)Value;
        }
        private object get_365_SettingsPage_Model_CommandCalcFileCache(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CommandCalcFileCache;
        }
        private void set_365_SettingsPage_Model_CommandCalcFileCache(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CommandCalcFileCache = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)Value;
        }
        private object get_366_SettingsPage_Model_CommandClearFileCache(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            return that.CommandClearFileCache;
        }
        private void set_366_SettingsPage_Model_CommandClearFileCache(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model)instance);
            that.CommandClearFileCache = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, string>)Value;
        }
        private object get_367_ViewModelBase_UnbindDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.UnbindDisposeGroup;
        }
        private object get_368_ViewModelBase_UnloadDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.UnloadDisposeGroup;
        }
        private object get_369_ViewModelBase_IsDisposingWhenUnbindRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.IsDisposingWhenUnbindRequired;
        }
        private object get_370_ViewModelBase_IsDisposingWhenUnloadRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.IsDisposingWhenUnloadRequired;
        }
        private object get_371_ViewModelBase_StageManager(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.StageManager;
        }
        private void set_371_ViewModelBase_StageManager(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            that.StageManager = (global::MVVMSidekick.Views.StageManager)Value;
        }
        private object get_372_ViewModelBase_HaveReturnValue(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.HaveReturnValue;
        }
        private object get_373_ViewModelBase_IsUIBusy(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.IsUIBusy;
        }
        private void set_373_ViewModelBase_IsUIBusy(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            that.IsUIBusy = (bool)Value;
        }
        private object get_374_ViewModelBase_Dispatcher(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.ViewModelBase<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.Dispatcher;
        }
        private object get_375_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.BindableInstanceId;
        }
        private object get_376_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.Error;
        }
        private object get_377_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.HasErrors;
        }
        private object get_378_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            return that.LocalEventRouter;
        }
        private void set_378_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model> that = ((global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>)instance);
            that.LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)Value;
        }
        private object get_379_SettingsPage_NavigationHelper(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.SettingsPage that = ((global::BrileRen.UAP.Toutiao.Views.SettingsPage)instance);
            return that.NavigationHelper;
        }
        private object get_380_UserLoginPage_Model_CurrentTheme(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance);
            return that.CurrentTheme;
        }
        private void set_380_UserLoginPage_Model_CurrentTheme(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = ((global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance);
            that.CurrentTheme = (global::Windows.UI.Xaml.ElementTheme)Value;
        }
    }
}

#pragma warning restore 1591
