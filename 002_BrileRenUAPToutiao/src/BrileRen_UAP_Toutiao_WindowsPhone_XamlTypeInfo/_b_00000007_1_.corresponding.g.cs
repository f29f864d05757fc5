#pragma warning disable 1591

namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch(typeIndex)
            {
            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;
            case 1:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                xamlType = userType;
                break;
            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 3:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 4:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                xamlType = userType;
                break;
            case 5:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));           
                userType.Activator = Activate_5_MVVMPage;
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("ContentObject");
                userType.AddMemberName("ViewType");
                xamlType = userType;
                break;
            case 6:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 7:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 8:
                userType = new XamlUserType(this, typeName, type, null);           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 9: // MVVMSidekick.Views.ViewType
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));           
                userType.AddEnumValue("Page", global::MVVMSidekick.Views.ViewType.Page);
                userType.AddEnumValue("Window", global::MVVMSidekick.Views.ViewType.Window);
                userType.AddEnumValue("Control", global::MVVMSidekick.Views.ViewType.Control);
                xamlType = userType;
                break;
            case 10:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                xamlType = userType;
                break;
            case 11:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.ViewModels.MainPage_Model>"));           
                userType.Activator = Activate_11_MainPage_Model;
                userType.AddMemberName("IsLoaded");
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("UserCity");
                userType.AddMemberName("UserCategoryItemList");
                userType.AddMemberName("AllCategoryItemList");
                userType.AddMemberName("SelectedCategoryItemList");
                userType.AddMemberName("NoSelectedCategoryItemList");
                userType.AddMemberName("IsShowSelectCategory");
                userType.AddMemberName("IsEnabledEditCategory");
                userType.AddMemberName("IsEnabledReorderCategory");
                userType.AddMemberName("CurrentCategoryListReorderMode");
                userType.AddMemberName("HasChanged");
                userType.AddMemberName("CommandSelectCategory");
                userType.AddMemberName("CommandEditCategory");
                userType.AddMemberName("CommandReorderCategory");
                userType.AddMemberName("PivotSelectedIndex");
                userType.AddMemberName("CommandNavToSettings");
                userType.AddMemberName("CommandSetCustomTheme");
                userType.AddMemberName("CommandNavToAbout");
                userType.AddMemberName("CommandReview");
                userType.AddMemberName("CommandRefresh");
                userType.AddMemberName("CommandNavToUserProfile");
                userType.AddMemberName("CommandNavToSearch");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.ViewModels.MainPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 14:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.DisposeGroupBase"));           
                userType.AddMemberName("IsValidationActivated");
                userType.AddMemberName("IsNotificationActivated");
                xamlType = userType;
                break;
            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Common.InstanceCounableBase"));           
                userType.AddMemberName("DisposeInfoList");
                xamlType = userType;
                break;
            case 16:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                xamlType = userType;
                break;
            case 17:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 18:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 19:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.UserCategoryItem>"));           
                userType.CollectionAdd = VectorAdd_20_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_21_Collection;
                userType.CollectionAdd = VectorAdd_21_Collection;
                xamlType = userType;
                break;
            case 22:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.UserCategoryItem>"));           
                userType.Activator = Activate_22_UserCategoryItem;
                userType.AddMemberName("CurrentCategoryItem");
                userType.AddMemberName("MaxBehotTime");
                userType.AddMemberName("MinBehotTime");
                userType.AddMemberName("ScrollToIndex");
                userType.AddMemberName("ArticleItemList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 23:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 24:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CategoryItem>"));           
                userType.Activator = Activate_24_CategoryItem;
                userType.AddMemberName("Category");
                userType.AddMemberName("Name");
                userType.AddMemberName("Type");
                userType.AddMemberName("TagColor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 25:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 26:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 27:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>"));           
                userType.CollectionAdd = VectorAdd_27_IncrementalLoadingCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 28:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>"));           
                userType.Activator = Activate_28_ObservableCollection;
                userType.CollectionAdd = VectorAdd_28_ObservableCollection;
                xamlType = userType;
                break;
            case 29:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_29_Collection;
                userType.CollectionAdd = VectorAdd_29_Collection;
                xamlType = userType;
                break;
            case 30:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_30_DtoArticleListItem;
                userType.AddMemberName("Comment");
                userType.AddMemberName("BanComment");
                userType.AddMemberName("Abstract");
                userType.AddMemberName("ImageList");
                userType.AddMemberName("HasVideo");
                userType.AddMemberName("ArticleType");
                userType.AddMemberName("Tag");
                userType.AddMemberName("HasM3u8Video");
                userType.AddMemberName("Keywords");
                userType.AddMemberName("HasMp4Video");
                userType.AddMemberName("ArticleSubType");
                userType.AddMemberName("RepinTime");
                userType.AddMemberName("Title");
                userType.AddMemberName("Tip");
                userType.AddMemberName("CommentCount");
                userType.AddMemberName("ShareUrl");
                userType.AddMemberName("Source");
                userType.AddMemberName("Hot");
                userType.AddMemberName("ArticleUrl");
                userType.AddMemberName("RepinCount");
                userType.AddMemberName("PublishTime");
                userType.AddMemberName("UserBury");
                userType.AddMemberName("UserRepinTime");
                userType.AddMemberName("DisplayTitle");
                userType.AddMemberName("TagId");
                userType.AddMemberName("LargeImageList");
                userType.AddMemberName("UserDigg");
                userType.AddMemberName("BuryCount");
                userType.AddMemberName("Level");
                userType.AddMemberName("Url");
                userType.AddMemberName("DisplayUrl");
                userType.AddMemberName("DiggCount");
                userType.AddMemberName("BehotTime");
                userType.AddMemberName("PreloadWeb");
                userType.AddMemberName("UserRepin");
                userType.AddMemberName("HasImage");
                userType.AddMemberName("GroupId");
                userType.AddMemberName("MiddleImage");
                userType.AddMemberName("DisplayTime");
                userType.AddMemberName("UserId");
                userType.AddMemberName("ScreenName");
                userType.AddMemberName("CreateTime");
                userType.AddMemberName("LabelStyle");
                userType.AddMemberName("Content");
                userType.AddMemberName("AvatarUrl");
                userType.AddMemberName("GroupFlags");
                userType.AddMemberName("CellType");
                userType.AddMemberName("Label");
                userType.AddMemberName("LargeImage");
                userType.AddMemberName("UserVerified");
                userType.AddMemberName("IsAd");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 31:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 32:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.CollectionAdd = VectorAdd_32_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 33:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_33_DtoImageItem;
                userType.AddMemberName("Url");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                userType.AddMemberName("UrlList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.CollectionAdd = VectorAdd_34_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_35_DtoUrlItem;
                userType.AddMemberName("Url");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 37:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 38:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Common.InstanceCounableBase"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 39:
                userType = new XamlUserType(this, typeName, type, null);           
                userType.CollectionAdd = VectorAdd_39_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.AddMemberName("CallingCodeContext");
                userType.AddMemberName("IsNeedCheckOnFinalizer");
                userType.AddMemberName("Exception");
                userType.AddMemberName("Action");
                xamlType = userType;
                break;
            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 43:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 44:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));           
                xamlType = userType;
                break;
            case 45:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                xamlType = userType;
                break;
            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CategoryItem>"));           
                userType.CollectionAdd = VectorAdd_46_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 47:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_47_Collection;
                userType.CollectionAdd = VectorAdd_47_Collection;
                xamlType = userType;
                break;
            case 48:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 49:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CategorySelectedItem>"));           
                userType.CollectionAdd = VectorAdd_49_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 50:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_50_Collection;
                userType.CollectionAdd = VectorAdd_50_Collection;
                xamlType = userType;
                break;
            case 51:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CategorySelectedItem>"));           
                userType.Activator = Activate_51_CategorySelectedItem;
                userType.AddMemberName("CurrentCategoryItem");
                userType.AddMemberName("IsEditMode");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 52:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 53:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<MVVMSidekick.ViewModels.CommandModel`2<MVVMSidekick.Reactive.ReactiveCommand, String>>"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                xamlType = userType;
                break;
            case 56:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<MVVMSidekick.ViewModels.CommandModel`2<MVVMSidekick.Reactive.ReactiveCommand, BrileRen.UAP.Toutiao.Models.AppBarItem>>"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 57:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                xamlType = userType;
                break;
            case 58:
                userType = new XamlUserType(this, typeName, type, null);           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 59:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 60:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 62:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_62_ToggleButtonProperties;
                userType.AddMemberName("IsChecked");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 63:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.AddMemberName("Behaviors");
                xamlType = userType;
                break;
            case 64:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));           
                userType.CollectionAdd = VectorAdd_64_BehaviorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 65:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 66:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_66_StatusBarBehavior;
                userType.AddMemberName("IsVisible");
                userType.AddMemberName("BackgroundColor");
                userType.AddMemberName("ForegroundColor");
                userType.AddMemberName("BackgroundOpacity");
                userType.AddMemberName("AssociatedObject");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 67:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 68:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_68_ShowAndHideAnimationProperties;
                userType.AddMemberName("IsVisible");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 69:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_69_EventTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("EventName");
                userType.AddMemberName("SourceObject");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;
            case 70:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));           
                userType.CollectionAdd = VectorAdd_70_ActionCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 71:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_71_SendToEventRouterAction;
                userType.AddMemberName("EventRoutingName");
                userType.AddMemberName("EventData");
                userType.AddMemberName("IsEventFiringToAllBaseClassesChannels");
                userType.AddMemberName("EventRouter");
                userType.AddMemberName("EventDataType");
                userType.AddMemberName("IsEventFiringToAllImplementedInterfacesChannels");
                xamlType = userType;
                break;
            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_73_ListViewScrollToProperties;
                userType.AddMemberName("ScrollToIndex");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));           
                userType.Activator = Activate_74_ArticleItemTemplateSelector;
                userType.AddMemberName("ArticleListItemOnlyAd");
                userType.AddMemberName("ArticleListItemOnlyImage");
                userType.AddMemberName("ArticleListItemOnlyText");
                userType.AddMemberName("ArticleListItemSimple");
                userType.AddMemberName("ArticleListItemWithImageList");
                userType.AddMemberName("ArticleListItemWithRightImage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 75:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 76:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 77:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_77_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 78:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_78_BooleanToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.AddMemberName("IsInversed");
                xamlType = userType;
                break;
            case 79:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_79_NullableBoolToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.AddMemberName("TrueIsVisible");
                xamlType = userType;
                break;
            case 80:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_80_ArticleTipToBrushConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 81:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_81_ArticleTipToTextConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 82:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_82_ArticleTipToVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 83:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_83_CategoryIdToVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 84:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_84_ImageListVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 85:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_85_ImageListNullVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 86:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_86_SmallImageWidthConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 87:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_87_EmptyStringToVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 88:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_88_FullDateTimeConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 89:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.AddMemberName("FadeInOnLoaded");
                userType.AddMemberName("ImageLoadedTransitionType");
                userType.AddMemberName("FadeInOnLoadedHandler");
                userType.AddMemberName("Source");
                userType.AddMemberName("CustomSource");
                xamlType = userType;
                break;
            case 90: // WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));           
                userType.AddEnumValue("FadeIn", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.FadeIn);
                userType.AddEnumValue("SlideUp", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.SlideUp);
                userType.AddEnumValue("SlideLeft", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.SlideLeft);
                userType.AddEnumValue("SlideDown", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.SlideDown);
                userType.AddEnumValue("SlideRight", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.SlideRight);
                userType.AddEnumValue("Random", global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes.Random);
                xamlType = userType;
                break;
            case 91:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 92:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));           
                userType.Activator = Activate_92_CommonAdBanner;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 93:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model>"));           
                userType.Activator = Activate_93_AboutPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("AppName");
                userType.AddMemberName("AppVersion");
                userType.AddMemberName("AppPubDate");
                userType.AddMemberName("Title");
                userType.AddMemberName("UpdateHistoryItemList");
                userType.AddMemberName("ThanksItemList");
                userType.AddMemberName("OpenSourceProjectItemList");
                userType.AddMemberName("AppItemList");
                userType.AddMemberName("CommandReview");
                userType.AddMemberName("CommandFeedback");
                userType.AddMemberName("CommandNavToAd");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 94:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 95:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 96:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CommonListItem>"));           
                userType.CollectionAdd = VectorAdd_96_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 97:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_97_Collection;
                userType.CollectionAdd = VectorAdd_97_Collection;
                xamlType = userType;
                break;
            case 98:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CommonListItem>"));           
                userType.Activator = Activate_98_CommonListItem;
                userType.AddMemberName("Title");
                userType.AddMemberName("Description");
                userType.AddMemberName("TagColor");
                userType.AddMemberName("ClickAction");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 99:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 100:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 101:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Common.Models.Dto.DtoAppItem>"));           
                userType.CollectionAdd = VectorAdd_101_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 102:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_102_Collection;
                userType.CollectionAdd = VectorAdd_102_Collection;
                xamlType = userType;
                break;
            case 103:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_103_DtoAppItem;
                userType.AddMemberName("Id");
                userType.AddMemberName("Name");
                userType.AddMemberName("Description");
                userType.AddMemberName("IconUrl");
                userType.AddMemberName("PageUrl");
                userType.AddMemberName("SortOrder");
                xamlType = userType;
                break;
            case 104:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_104_InvokeCommandAction;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                xamlType = userType;
                break;
            case 105:
                userType = new XamlUserType(this, typeName, type, null);           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 106:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 107:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_107_AnimationTrigger;
                userType.AddMemberName("Open");
                userType.AddMemberName("Idle");
                userType.AddMemberName("Close");
                xamlType = userType;
                break;
            case 108:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.AddMemberName("Delay");
                userType.AddMemberName("Duration");
                userType.AddMemberName("PauseBefore");
                userType.AddMemberName("PauseAfter");
                userType.AddMemberName("SpeedRatio");
                userType.AddMemberName("RepeatCount");
                userType.AddMemberName("RepeatDuration");
                userType.AddMemberName("AutoReverse");
                userType.AddMemberName("Forever");
                userType.AddMemberName("OpacityFromZero");
                xamlType = userType;
                break;
            case 109:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 110:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Brain.Animate.AnimationDefinition"));           
                userType.Activator = Activate_110_BounceInLeftAnimation;
                userType.AddMemberName("Distance");
                userType.AddMemberName("Amplitude");
                xamlType = userType;
                break;
            case 111:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Brain.Animate.AnimationDefinition"));           
                userType.Activator = Activate_111_PulseAnimation;
                userType.AddMemberName("MaxScale");
                xamlType = userType;
                break;
            case 112:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Brain.Animate.AnimationDefinition"));           
                userType.Activator = Activate_112_ShakeAnimation;
                userType.AddMemberName("DistanceX");
                userType.AddMemberName("DistanceY");
                xamlType = userType;
                break;
            case 113:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Brain.Animate.AnimationDefinition"));           
                userType.Activator = Activate_113_BounceInRightAnimation;
                userType.AddMemberName("Distance");
                userType.AddMemberName("Amplitude");
                xamlType = userType;
                break;
            case 114:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Brain.Animate.AnimationDefinition"));           
                userType.Activator = Activate_114_BounceInUpAnimation;
                userType.AddMemberName("Distance");
                userType.AddMemberName("Amplitude");
                xamlType = userType;
                break;
            case 115:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_115_AboutPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 116:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 117:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model>"));           
                userType.Activator = Activate_117_ArticleDetailPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("CurrentArticleListItem");
                userType.AddMemberName("CurrentArticleItem");
                userType.AddMemberName("ArticleContent");
                userType.AddMemberName("RelatedArticleItemList");
                userType.AddMemberName("IsEnabledCommandDigg");
                userType.AddMemberName("CommandDigg");
                userType.AddMemberName("IsEnabledCommandBury");
                userType.AddMemberName("CommandBury");
                userType.AddMemberName("IsRepin");
                userType.AddMemberName("CommandRepin");
                userType.AddMemberName("CommandDislike");
                userType.AddMemberName("IsShowSharePanel");
                userType.AddMemberName("CommandShowSharePanel");
                userType.AddMemberName("CommandShare");
                userType.AddMemberName("CommandShareByWeixin");
                userType.AddMemberName("CommandShareByQQ");
                userType.AddMemberName("CommandShareByWeibo");
                userType.AddMemberName("ImageItemList");
                userType.AddMemberName("IsShowImages");
                userType.AddMemberName("CommandSaveImage");
                userType.AddMemberName("IsShowComments");
                userType.AddMemberName("CommandNavToComments");
                userType.AddMemberName("CurrentHotCommentPageIndex");
                userType.AddMemberName("CurrentNewCommentPageIndex");
                userType.AddMemberName("HotCommentItemList");
                userType.AddMemberName("NewCommentItemList");
                userType.AddMemberName("CommandAddComment");
                userType.AddMemberName("CommandNavBySystemWebBrowser");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 118:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 119:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 120:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.ArticleDetailItem>"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 121:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                xamlType = userType;
                break;
            case 122:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.ImageItem>"));           
                userType.CollectionAdd = VectorAdd_122_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 123:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_123_Collection;
                userType.CollectionAdd = VectorAdd_123_Collection;
                xamlType = userType;
                break;
            case 124:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.ImageItem>"));           
                userType.Activator = Activate_124_ImageItem;
                userType.AddMemberName("Url");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                userType.AddMemberName("UrlList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 125:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 126:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.CollectionAdd = VectorAdd_126_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 127:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models.CommentItem>"));           
                userType.CollectionAdd = VectorAdd_127_IncrementalLoadingCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 128:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CommentItem>"));           
                userType.Activator = Activate_128_ObservableCollection;
                userType.CollectionAdd = VectorAdd_128_ObservableCollection;
                xamlType = userType;
                break;
            case 129:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_129_Collection;
                userType.CollectionAdd = VectorAdd_129_Collection;
                xamlType = userType;
                break;
            case 130:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CommentItem>"));           
                userType.Activator = Activate_130_CommentItem;
                userType.AddMemberName("UserBury");
                userType.AddMemberName("Text");
                userType.AddMemberName("CommentId");
                userType.AddMemberName("CreateTime");
                userType.AddMemberName("UserDigg");
                userType.AddMemberName("Id");
                userType.AddMemberName("Description");
                userType.AddMemberName("UserId");
                userType.AddMemberName("BuryCount");
                userType.AddMemberName("DiggCount");
                userType.AddMemberName("UserVerified");
                userType.AddMemberName("Platform");
                userType.AddMemberName("UserName");
                userType.AddMemberName("UserProfileImageUrl");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 131:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 132:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));           
                userType.Activator = Activate_132_WebViewProperties;
                userType.AddMemberName("Body");
                userType.AddMemberName("Url");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 133:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_133_ArticleDetailPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 134:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model>"));           
                userType.Activator = Activate_134_CommentPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("CurrentArticleListItem");
                userType.AddMemberName("CurrentHotCommentPageIndex");
                userType.AddMemberName("CurrentNewCommentPageIndex");
                userType.AddMemberName("HotCommentItemList");
                userType.AddMemberName("NewCommentItemList");
                userType.AddMemberName("IsOpenPostCommentWindow");
                userType.AddMemberName("UserCommentText");
                userType.AddMemberName("CommandShowCommentWindow");
                userType.AddMemberName("CommandPostComment");
                userType.AddMemberName("CommandCloseCommentWindow");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 135:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 136:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 137:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_137_CommentPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 138:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>"));           
                userType.Activator = Activate_138_MediaDetailPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("CurrentMediaDetailUrl");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 139:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 140:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 141:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_141_MediaDetailPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 142:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>"));           
                userType.Activator = Activate_142_SearchPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("CurrentPageIndex");
                userType.AddMemberName("SearchText");
                userType.AddMemberName("ArticleItemList");
                userType.AddMemberName("CommandSearch");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 143:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 144:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 145:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_145_SearchPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 146:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>"));           
                userType.Activator = Activate_146_SettingsPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("IsShowStatusBar");
                userType.AddMemberName("IsEnableDoubleBackKeyPressToExit");
                userType.AddMemberName("IsCompletelyExit");
                userType.AddMemberName("IsEnableCardMode");
                userType.AddMemberName("IsEnableSaveTrafficMode");
                userType.AddMemberName("CurrentUserCity");
                userType.AddMemberName("CityItemList");
                userType.AddMemberName("CommandResetAppId");
                userType.AddMemberName("CurrentFileCacheSize");
                userType.AddMemberName("CommandCalcFileCache");
                userType.AddMemberName("CommandClearFileCache");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 147:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 148:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 149:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<String>"));           
                userType.CollectionAdd = VectorAdd_149_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 150:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_150_Collection;
                userType.CollectionAdd = VectorAdd_150_Collection;
                xamlType = userType;
                break;
            case 151:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_151_SettingsPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 152:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>"));           
                userType.Activator = Activate_152_UserLoginPage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("VisibilityLoginButton");
                userType.AddMemberName("VisibilityLoginWebPage");
                userType.AddMemberName("LoginWebUrl");
                userType.AddMemberName("CurrentLoginType");
                userType.AddMemberName("CommandShowLoginWebPage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 153:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 154:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 155: // BrileRen.UAP.Toutiao.Utilities.LoginType
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));           
                userType.AddEnumValue("SinaWeibo", global::BrileRen.UAP.Toutiao.Utilities.LoginType.SinaWeibo);
                userType.AddEnumValue("QQ", global::BrileRen.UAP.Toutiao.Utilities.LoginType.QQ);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 156:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));           
                userType.Activator = Activate_156_ImageButton;
                userType.AddMemberName("NormalStateImageSource");
                userType.AddMemberName("PressedStateImageSource");
                userType.AddMemberName("Stretch");
                userType.AddMemberName("RecyclePressedStateImageForHover");
                userType.AddMemberName("HoverStateImageSource");
                userType.AddMemberName("DisabledStateImageSource");
                userType.AddMemberName("NormalStateImageUriSource");
                userType.AddMemberName("HoverStateImageUriSource");
                userType.AddMemberName("PressedStateImageUriSource");
                userType.AddMemberName("DisabledStateImageUriSource");
                userType.AddMemberName("GenerateMissingImages");
                userType.AddMemberName("GeneratedHoverStateLightenAmount");
                userType.AddMemberName("GeneratedPressedStateLightenAmount");
                userType.AddMemberName("GeneratedDisabledStateGrayscaleAmount");
                xamlType = userType;
                break;
            case 157:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 158:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 159:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 160:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 161:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 162:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_162_UserLoginPage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 163:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model>"));           
                userType.Activator = Activate_163_UserProfilePage_Model;
                userType.AddMemberName("CurrentTheme");
                userType.AddMemberName("CurrentUserInfoItem");
                userType.AddMemberName("UserInfoList");
                userType.AddMemberName("SubscribedMediaItemList");
                userType.AddMemberName("FavoritesArticleListItemList");
                userType.AddMemberName("CurrentDongtaiItem");
                userType.AddMemberName("DongtaiItemList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 164:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model>"));           
                userType.AddMemberName("UnbindDisposeGroup");
                userType.AddMemberName("UnloadDisposeGroup");
                userType.AddMemberName("IsDisposingWhenUnbindRequired");
                userType.AddMemberName("IsDisposingWhenUnloadRequired");
                userType.AddMemberName("StageManager");
                userType.AddMemberName("HaveReturnValue");
                userType.AddMemberName("IsUIBusy");
                userType.AddMemberName("Dispatcher");
                xamlType = userType;
                break;
            case 165:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 166:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.UserInfoItem>"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 167:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                xamlType = userType;
                break;
            case 168:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.MediaItem>"));           
                userType.CollectionAdd = VectorAdd_168_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 169:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_169_Collection;
                userType.CollectionAdd = VectorAdd_169_Collection;
                xamlType = userType;
                break;
            case 170:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.MediaItem>"));           
                userType.Activator = Activate_170_MediaItem;
                userType.AddMemberName("MediaId");
                userType.AddMemberName("Description");
                userType.AddMemberName("IsSubscribed");
                userType.AddMemberName("EntryId");
                userType.AddMemberName("Id");
                userType.AddMemberName("Icon");
                userType.AddMemberName("SubscribeCount");
                userType.AddMemberName("AuthInfo");
                userType.AddMemberName("Name");
                userType.AddMemberName("ShareUrl");
                userType.AddMemberName("MyProperty");
                userType.AddMemberName("Type");
                userType.AddMemberName("Badge");
                userType.AddMemberName("LastTime");
                userType.AddMemberName("ItemDescription");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 171:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.ViewModels.BindableBase"));           
                userType.AddMemberName("BindableInstanceId");
                userType.AddMemberName("Error");
                userType.AddMemberName("HasErrors");
                userType.AddMemberName("LocalEventRouter");
                xamlType = userType;
                break;
            case 172:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 173:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem>"));           
                userType.CollectionAdd = VectorAdd_173_IncrementalLoadingCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 174:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem>"));           
                userType.Activator = Activate_174_ObservableCollection;
                userType.CollectionAdd = VectorAdd_174_ObservableCollection;
                xamlType = userType;
                break;
            case 175:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_175_Collection;
                userType.CollectionAdd = VectorAdd_175_Collection;
                xamlType = userType;
                break;
            case 176:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.Activator = Activate_176_DtoDongtaiListItem;
                userType.AddMemberName("ActionDesc");
                userType.AddMemberName("Cursor");
                userType.AddMemberName("CellType");
                userType.AddMemberName("Delete");
                userType.AddMemberName("Group");
                userType.AddMemberName("DeviceModel");
                userType.AddMemberName("DiggCount");
                userType.AddMemberName("DiggLimit");
                userType.AddMemberName("Content");
                userType.AddMemberName("SourceType");
                userType.AddMemberName("CommentCount");
                userType.AddMemberName("CreateTime");
                userType.AddMemberName("Flags");
                userType.AddMemberName("ModifyTime");
                userType.AddMemberName("DeviceType");
                userType.AddMemberName("UserDigg");
                userType.AddMemberName("Type");
                userType.AddMemberName("Id");
                userType.AddMemberName("User");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 177:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 178:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));           
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 179:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("MVVMSidekick.Views.MVVMPage"));           
                userType.Activator = Activate_179_UserProfilePage;
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}
