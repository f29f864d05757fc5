#pragma warning disable 1591

namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    using System;

    internal partial class XamlTypeInfoProvider
    {
        private void InitTypeTables()
        {
            this._typeNameTable = new string[180];
            this._typeNameTable[0] = "Windows.UI.Color";
            this._typeNameTable[1] = "System.ValueType";
            this._typeNameTable[2] = "Object";
            this._typeNameTable[3] = "Byte";
            this._typeNameTable[4] = "Windows.UI.Text.FontWeight";
            this._typeNameTable[5] = "MVVMSidekick.Views.MVVMPage";
            this._typeNameTable[6] = "Windows.UI.Xaml.Controls.Page";
            this._typeNameTable[7] = "Windows.UI.Xaml.Controls.UserControl";
            this._typeNameTable[8] = "MVVMSidekick.ViewModels.IViewModel";
            this._typeNameTable[9] = "MVVMSidekick.Views.ViewType";
            this._typeNameTable[10] = "System.Enum";
            this._typeNameTable[11] = "BrileRen.UAP.Toutiao.ViewModels.MainPage_Model";
            this._typeNameTable[12] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.ViewModels.MainPage_" +
                "Model>";
            this._typeNameTable[13] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.ViewModels.MainPage_" +
                "Model>";
            this._typeNameTable[14] = "MVVMSidekick.ViewModels.BindableBase";
            this._typeNameTable[15] = "MVVMSidekick.ViewModels.DisposeGroupBase";
            this._typeNameTable[16] = "MVVMSidekick.Common.InstanceCounableBase";
            this._typeNameTable[17] = "Boolean";
            this._typeNameTable[18] = "Windows.UI.Xaml.ElementTheme";
            this._typeNameTable[19] = "String";
            this._typeNameTable[20] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".UserCategoryItem>";
            this._typeNameTable[21] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.UserCateg" +
                "oryItem>";
            this._typeNameTable[22] = "BrileRen.UAP.Toutiao.Models.UserCategoryItem";
            this._typeNameTable[23] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.UserCategoryIt" +
                "em>";
            this._typeNameTable[24] = "BrileRen.UAP.Toutiao.Models.CategoryItem";
            this._typeNameTable[25] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CategoryItem>" +
                "";
            this._typeNameTable[26] = "Int32";
            this._typeNameTable[27] = "BrileRen.UAP.Common.Data.IncrementalLoadingCollection`1<BrileRen.UAP.Toutiao.Mode" +
                "ls.Dto.DtoArticleListItem>";
            this._typeNameTable[28] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".Dto.DtoArticleListItem>";
            this._typeNameTable[29] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoA" +
                "rticleListItem>";
            this._typeNameTable[30] = "BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem";
            this._typeNameTable[31] = "BrileRen.UAP.Toutiao.Models.Dto.DtoCommentItem";
            this._typeNameTable[32] = "System.Collections.Generic.List`1<BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem>";
            this._typeNameTable[33] = "BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem";
            this._typeNameTable[34] = "System.Collections.Generic.List`1<BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem>";
            this._typeNameTable[35] = "BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem";
            this._typeNameTable[36] = "System.DateTime";
            this._typeNameTable[37] = "System.Nullable`1<System.DateTime>";
            this._typeNameTable[38] = "MVVMSidekick.EventRouting.EventRouter";
            this._typeNameTable[39] = "System.Collections.Generic.IList`1<MVVMSidekick.ViewModels.DisposeEntry>";
            this._typeNameTable[40] = "MVVMSidekick.ViewModels.DisposeEntry";
            this._typeNameTable[41] = "MVVMSidekick.Utilities.CallingCodeContext";
            this._typeNameTable[42] = "System.Exception";
            this._typeNameTable[43] = "System.Action";
            this._typeNameTable[44] = "System.MulticastDelegate";
            this._typeNameTable[45] = "System.Delegate";
            this._typeNameTable[46] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".CategoryItem>";
            this._typeNameTable[47] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Category" +
                "Item>";
            this._typeNameTable[48] = "Windows.UI.Xaml.Media.SolidColorBrush";
            this._typeNameTable[49] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".CategorySelectedItem>";
            this._typeNameTable[50] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Category" +
                "SelectedItem>";
            this._typeNameTable[51] = "BrileRen.UAP.Toutiao.Models.CategorySelectedItem";
            this._typeNameTable[52] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CategorySelect" +
                "edItem>";
            this._typeNameTable[53] = "Windows.UI.Xaml.Controls.ListViewReorderMode";
            this._typeNameTable[54] = "MVVMSidekick.ViewModels.CommandModel`2<MVVMSidekick.Reactive.ReactiveCommand, Strin" +
                "g>";
            this._typeNameTable[55] = "MVVMSidekick.ViewModels.BindableBase`1<MVVMSidekick.ViewModels.CommandModel`2<MVVMS" +
                "idekick.Reactive.ReactiveCommand, String>>";
            this._typeNameTable[56] = "MVVMSidekick.ViewModels.CommandModel`2<MVVMSidekick.Reactive.ReactiveCommand, " +
                "BrileRen.UAP.Toutiao.Models.AppBarItem>";
            this._typeNameTable[57] = "MVVMSidekick.ViewModels.BindableBase`1<MVVMSidekick.ViewModels.CommandModel`2<MVVMS" +
                "idekick.Reactive.ReactiveCommand, BrileRen.UAP.Toutiao.Models.AppBarItem>>";
            this._typeNameTable[58] = "MVVMSidekick.ViewModels.IDisposeGroup";
            this._typeNameTable[59] = "MVVMSidekick.Views.StageManager";
            this._typeNameTable[60] = "Windows.UI.Xaml.DependencyObject";
            this._typeNameTable[61] = "Windows.UI.Core.CoreDispatcher";
            this._typeNameTable[62] = "BrileRen.UAP.Toutiao.ControlHelper.ToggleButtonProperties";
            this._typeNameTable[63] = "Microsoft.Xaml.Interactivity.Interaction";
            this._typeNameTable[64] = "Microsoft.Xaml.Interactivity.BehaviorCollection";
            this._typeNameTable[65] = "Windows.UI.Xaml.DependencyObjectCollection";
            this._typeNameTable[66] = "BrileRen.UAP.Toutiao.ControlHelper.StatusBarBehavior";
            this._typeNameTable[67] = "Double";
            this._typeNameTable[68] = "BrileRen.UAP.Toutiao.ControlHelper.ShowAndHideAnimationProperties";
            this._typeNameTable[69] = "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior";
            this._typeNameTable[70] = "Microsoft.Xaml.Interactivity.ActionCollection";
            this._typeNameTable[71] = "MVVMSidekick.Behaviors.SendToEventRouterAction";
            this._typeNameTable[72] = "System.Type";
            this._typeNameTable[73] = "BrileRen.UAP.Toutiao.ControlHelper.ListViewScrollToProperties";
            this._typeNameTable[74] = "BrileRen.UAP.Toutiao.ControlHelper.ArticleItemTemplateSelector";
            this._typeNameTable[75] = "Windows.UI.Xaml.Controls.DataTemplateSelector";
            this._typeNameTable[76] = "Windows.UI.Xaml.DataTemplate";
            this._typeNameTable[77] = "BrileRen.UAP.Toutiao.MainPage";
            this._typeNameTable[78] = "WinRTXamlToolkit.Converters.BooleanToVisibilityConverter";
            this._typeNameTable[79] = "WinRTXamlToolkit.Converters.NullableBoolToVisibilityConverter";
            this._typeNameTable[80] = "BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToBrushConverter";
            this._typeNameTable[81] = "BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToTextConverter";
            this._typeNameTable[82] = "BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToVisibilityConverter";
            this._typeNameTable[83] = "BrileRen.UAP.Toutiao.ControlHelper.CategoryIdToVisibilityConverter";
            this._typeNameTable[84] = "BrileRen.UAP.Toutiao.ControlHelper.ImageListVisibilityConverter";
            this._typeNameTable[85] = "BrileRen.UAP.Toutiao.ControlHelper.ImageListNullVisibilityConverter";
            this._typeNameTable[86] = "BrileRen.UAP.Toutiao.ControlHelper.SmallImageWidthConverter";
            this._typeNameTable[87] = "BrileRen.UAP.Toutiao.ControlHelper.EmptyStringToVisibilityConverter";
            this._typeNameTable[88] = "BrileRen.UAP.Toutiao.ControlHelper.FullDateTimeConverter";
            this._typeNameTable[89] = "WinRTXamlToolkit.Controls.Extensions.ImageExtensions";
            this._typeNameTable[90] = "WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes";
            this._typeNameTable[91] = "WinRTXamlToolkit.Controls.Extensions.FadeInOnLoadedHandler";
            this._typeNameTable[92] = "BrileRen.UAP.Toutiao.UserControls.CommonAdBanner";
            this._typeNameTable[93] = "BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model";
            this._typeNameTable[94] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Ab" +
                "outPage_Model>";
            this._typeNameTable[95] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Abo" +
                "utPage_Model>";
            this._typeNameTable[96] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".CommonListItem>";
            this._typeNameTable[97] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CommonLis" +
                "tItem>";
            this._typeNameTable[98] = "BrileRen.UAP.Toutiao.Models.CommonListItem";
            this._typeNameTable[99] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CommonListItem" +
                ">";
            this._typeNameTable[100] = "System.Action`1<MVVMSidekick.Views.StageManager>";
            this._typeNameTable[101] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Common.Models." +
                "Dto.DtoAppItem>";
            this._typeNameTable[102] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Common.Models.Dto.DtoApp" +
                "Item>";
            this._typeNameTable[103] = "BrileRen.UAP.Common.Models.Dto.DtoAppItem";
            this._typeNameTable[104] = "Microsoft.Xaml.Interactions.Core.InvokeCommandAction";
            this._typeNameTable[105] = "System.Windows.Input.ICommand";
            this._typeNameTable[106] = "Windows.UI.Xaml.Data.IValueConverter";
            this._typeNameTable[107] = "Brain.Animate.AnimationTrigger";
            this._typeNameTable[108] = "Brain.Animate.AnimationDefinition";
            this._typeNameTable[109] = "Windows.UI.Xaml.FrameworkElement";
            this._typeNameTable[110] = "Brain.Animate.BounceInLeftAnimation";
            this._typeNameTable[111] = "Brain.Animate.PulseAnimation";
            this._typeNameTable[112] = "Brain.Animate.ShakeAnimation";
            this._typeNameTable[113] = "Brain.Animate.BounceInRightAnimation";
            this._typeNameTable[114] = "Brain.Animate.BounceInUpAnimation";
            this._typeNameTable[115] = "BrileRen.UAP.Toutiao.Views.AboutPage";
            this._typeNameTable[116] = "BrileRen.UAP.Toutiao.Common.NavigationHelper";
            this._typeNameTable[117] = "BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model";
            this._typeNameTable[118] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Art" +
                "icleDetailPage_Model>";
            this._typeNameTable[119] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Arti" +
                "cleDetailPage_Model>";
            this._typeNameTable[120] = "BrileRen.UAP.Toutiao.Models.ArticleDetailItem";
            this._typeNameTable[121] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.ArticleDetailI" +
                "tem>";
            this._typeNameTable[122] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".ImageItem>";
            this._typeNameTable[123] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.ImageItem" +
                ">";
            this._typeNameTable[124] = "BrileRen.UAP.Toutiao.Models.ImageItem";
            this._typeNameTable[125] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.ImageItem>";
            this._typeNameTable[126] = "System.Collections.Generic.List`1<BrileRen.UAP.Toutiao.Models.ImageItem>";
            this._typeNameTable[127] = "BrileRen.UAP.Common.Data.IncrementalLoadingCollection`1<BrileRen.UAP.Toutiao.Mode" +
                "ls.CommentItem>";
            this._typeNameTable[128] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".CommentItem>";
            this._typeNameTable[129] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.CommentIt" +
                "em>";
            this._typeNameTable[130] = "BrileRen.UAP.Toutiao.Models.CommentItem";
            this._typeNameTable[131] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.CommentItem>";
            this._typeNameTable[132] = "BrileRen.UAP.Toutiao.ControlHelper.WebViewProperties";
            this._typeNameTable[133] = "BrileRen.UAP.Toutiao.Views.ArticleDetailPage";
            this._typeNameTable[134] = "BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model";
            this._typeNameTable[135] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Com" +
                "mentPage_Model>";
            this._typeNameTable[136] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Comm" +
                "entPage_Model>";
            this._typeNameTable[137] = "BrileRen.UAP.Toutiao.Views.CommentPage";
            this._typeNameTable[138] = "BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model";
            this._typeNameTable[139] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Med" +
                "iaDetailPage_Model>";
            this._typeNameTable[140] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Medi" +
                "aDetailPage_Model>";
            this._typeNameTable[141] = "BrileRen.UAP.Toutiao.Views.MediaDetailPage";
            this._typeNameTable[142] = "BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model";
            this._typeNameTable[143] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Sea" +
                "rchPage_Model>";
            this._typeNameTable[144] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Sear" +
                "chPage_Model>";
            this._typeNameTable[145] = "BrileRen.UAP.Toutiao.Views.SearchPage";
            this._typeNameTable[146] = "BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model";
            this._typeNameTable[147] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Set" +
                "tingsPage_Model>";
            this._typeNameTable[148] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Sett" +
                "ingsPage_Model>";
            this._typeNameTable[149] = "System.Collections.ObjectModel.ObservableCollection`1<String>";
            this._typeNameTable[150] = "System.Collections.ObjectModel.Collection`1<String>";
            this._typeNameTable[151] = "BrileRen.UAP.Toutiao.Views.SettingsPage";
            this._typeNameTable[152] = "BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model";
            this._typeNameTable[153] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Use" +
                "rLoginPage_Model>";
            this._typeNameTable[154] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.User" +
                "LoginPage_Model>";
            this._typeNameTable[155] = "BrileRen.UAP.Toutiao.Utilities.LoginType";
            this._typeNameTable[156] = "WinRTXamlToolkit.Controls.ImageButton";
            this._typeNameTable[157] = "Windows.UI.Xaml.Controls.Button";
            this._typeNameTable[158] = "Windows.UI.Xaml.Controls.ContentControl";
            this._typeNameTable[159] = "Windows.UI.Xaml.Media.ImageSource";
            this._typeNameTable[160] = "Windows.UI.Xaml.Media.Stretch";
            this._typeNameTable[161] = "System.Uri";
            this._typeNameTable[162] = "BrileRen.UAP.Toutiao.Views.UserLoginPage";
            this._typeNameTable[163] = "BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model";
            this._typeNameTable[164] = "MVVMSidekick.ViewModels.ViewModelBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.Use" +
                "rProfilePage_Model>";
            this._typeNameTable[165] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Views.ViewModels.User" +
                "ProfilePage_Model>";
            this._typeNameTable[166] = "BrileRen.UAP.Toutiao.Models.UserInfoItem";
            this._typeNameTable[167] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.UserInfoItem>" +
                "";
            this._typeNameTable[168] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".MediaItem>";
            this._typeNameTable[169] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.MediaItem" +
                ">";
            this._typeNameTable[170] = "BrileRen.UAP.Toutiao.Models.MediaItem";
            this._typeNameTable[171] = "MVVMSidekick.ViewModels.BindableBase`1<BrileRen.UAP.Toutiao.Models.MediaItem>";
            this._typeNameTable[172] = "BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiItem";
            this._typeNameTable[173] = "BrileRen.UAP.Common.Data.IncrementalLoadingCollection`1<BrileRen.UAP.Toutiao.Mode" +
                "ls.Dto.DtoDongtaiListItem>";
            this._typeNameTable[174] = "System.Collections.ObjectModel.ObservableCollection`1<BrileRen.UAP.Toutiao.Models" +
                ".Dto.DtoDongtaiListItem>";
            this._typeNameTable[175] = "System.Collections.ObjectModel.Collection`1<BrileRen.UAP.Toutiao.Models.Dto.DtoD" +
                "ongtaiListItem>";
            this._typeNameTable[176] = "BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem";
            this._typeNameTable[177] = "BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListGroupItem";
            this._typeNameTable[178] = "BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListUserItem";
            this._typeNameTable[179] = "BrileRen.UAP.Toutiao.Views.UserProfilePage";
            this._typeTable = new System.Type[180];
            this._typeTable[0] = typeof(global::Windows.UI.Color);
            this._typeTable[1] = typeof(global::System.ValueType);
            this._typeTable[2] = typeof(object);
            this._typeTable[3] = typeof(byte);
            this._typeTable[4] = typeof(global::Windows.UI.Text.FontWeight);
            this._typeTable[5] = typeof(global::MVVMSidekick.Views.MVVMPage);
            this._typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.Page);
            this._typeTable[7] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            this._typeTable[8] = typeof(global::MVVMSidekick.ViewModels.IViewModel);
            this._typeTable[9] = typeof(global::MVVMSidekick.Views.ViewType);
            this._typeTable[10] = typeof(global::System.Enum);
            this._typeTable[11] = typeof(global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model);
            this._typeTable[12] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model>);
            this._typeTable[13] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model>);
            this._typeTable[14] = typeof(global::MVVMSidekick.ViewModels.BindableBase);
            this._typeTable[15] = typeof(global::MVVMSidekick.ViewModels.DisposeGroupBase);
            this._typeTable[16] = typeof(global::MVVMSidekick.Common.InstanceCounableBase);
            this._typeTable[17] = typeof(global::System.Boolean);
            this._typeTable[18] = typeof(global::Windows.UI.Xaml.ElementTheme);
            this._typeTable[19] = typeof(string);
            this._typeTable[20] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>);
            this._typeTable[21] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>);
            this._typeTable[22] = typeof(global::BrileRen.UAP.Toutiao.Models.UserCategoryItem);
            this._typeTable[23] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>);
            this._typeTable[24] = typeof(global::BrileRen.UAP.Toutiao.Models.CategoryItem);
            this._typeTable[25] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategoryItem>);
            this._typeTable[26] = typeof(global::System.Int32);
            this._typeTable[27] = typeof(global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>);
            this._typeTable[28] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>);
            this._typeTable[29] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>);
            this._typeTable[30] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem);
            this._typeTable[31] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoCommentItem);
            this._typeTable[32] = typeof(global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem>);
            this._typeTable[33] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem);
            this._typeTable[34] = typeof(global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem>);
            this._typeTable[35] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem);
            this._typeTable[36] = typeof(global::System.DateTime);
            this._typeTable[37] = typeof(global::System.Nullable<global::System.DateTime>);
            this._typeTable[38] = typeof(global::MVVMSidekick.EventRouting.EventRouter);
            this._typeTable[39] = typeof(global::System.Collections.Generic.IList<global::MVVMSidekick.ViewModels.DisposeEntry>);
            this._typeTable[40] = typeof(global::MVVMSidekick.ViewModels.DisposeEntry);
            this._typeTable[41] = typeof(global::MVVMSidekick.Utilities.CallingCodeContext);
            this._typeTable[42] = typeof(global::System.Exception);
            this._typeTable[43] = typeof(global::System.Action);
            this._typeTable[44] = typeof(global::System.MulticastDelegate);
            this._typeTable[45] = typeof(global::System.Delegate);
            this._typeTable[46] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CategoryItem>);
            this._typeTable[47] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.CategoryItem>);
            this._typeTable[48] = typeof(global::Windows.UI.Xaml.Media.SolidColorBrush);
            this._typeTable[49] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>);
            this._typeTable[50] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>);
            this._typeTable[51] = typeof(global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem);
            this._typeTable[52] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CategorySelectedItem>);
            this._typeTable[53] = typeof(global::Windows.UI.Xaml.Controls.ListViewReorderMode);
            this._typeTable[54] = typeof(global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, global::System.String>);
            this._typeTable[55] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, global::System.String>>);
            this._typeTable[56] = typeof(global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, global::BrileRen.UAP.Toutiao.Models.AppBarItem>);
            this._typeTable[57] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, global::BrileRen.UAP.Toutiao.Models.AppBarItem>>);
            this._typeTable[58] = typeof(global::MVVMSidekick.ViewModels.IDisposeGroup);
            this._typeTable[59] = typeof(global::MVVMSidekick.Views.StageManager);
            this._typeTable[60] = typeof(global::Windows.UI.Xaml.DependencyObject);
            this._typeTable[61] = typeof(global::Windows.UI.Core.CoreDispatcher);
            this._typeTable[62] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ToggleButtonProperties);
            this._typeTable[63] = typeof(global::Microsoft.Xaml.Interactivity.Interaction);
            this._typeTable[64] = typeof(global::Microsoft.Xaml.Interactivity.BehaviorCollection);
            this._typeTable[65] = typeof(global::Windows.UI.Xaml.DependencyObjectCollection);
            this._typeTable[66] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.StatusBarBehavior);
            this._typeTable[67] = typeof(global::System.Double);
            this._typeTable[68] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ShowAndHideAnimationProperties);
            this._typeTable[69] = typeof(global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior);
            this._typeTable[70] = typeof(global::Microsoft.Xaml.Interactivity.ActionCollection);
            this._typeTable[71] = typeof(global::MVVMSidekick.Behaviors.SendToEventRouterAction);
            this._typeTable[72] = typeof(global::System.Type);
            this._typeTable[73] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ListViewScrollToProperties);
            this._typeTable[74] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ArticleItemTemplateSelector);
            this._typeTable[75] = typeof(global::Windows.UI.Xaml.Controls.DataTemplateSelector);
            this._typeTable[76] = typeof(global::Windows.UI.Xaml.DataTemplate);
            this._typeTable[77] = typeof(global::BrileRen.UAP.Toutiao.MainPage);
            this._typeTable[78] = typeof(global::WinRTXamlToolkit.Converters.BooleanToVisibilityConverter);
            this._typeTable[79] = typeof(global::WinRTXamlToolkit.Converters.NullableBoolToVisibilityConverter);
            this._typeTable[80] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToBrushConverter);
            this._typeTable[81] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToTextConverter);
            this._typeTable[82] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ArticleTipToVisibilityConverter);
            this._typeTable[83] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.CategoryIdToVisibilityConverter);
            this._typeTable[84] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ImageListVisibilityConverter);
            this._typeTable[85] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.ImageListNullVisibilityConverter);
            this._typeTable[86] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.SmallImageWidthConverter);
            this._typeTable[87] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.EmptyStringToVisibilityConverter);
            this._typeTable[88] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.FullDateTimeConverter);
            this._typeTable[89] = typeof(global::WinRTXamlToolkit.Controls.Extensions.ImageExtensions);
            this._typeTable[90] = typeof(global::WinRTXamlToolkit.Controls.Extensions.ImageLoadedTransitionTypes);
            this._typeTable[91] = typeof(global::WinRTXamlToolkit.Controls.Extensions.FadeInOnLoadedHandler);
            this._typeTable[92] = typeof(global::BrileRen.UAP.Toutiao.UserControls.CommonAdBanner);
            this._typeTable[93] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model);
            this._typeTable[94] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model>);
            this._typeTable[95] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.AboutPage_Model>);
            this._typeTable[96] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CommonListItem>);
            this._typeTable[97] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.CommonListItem>);
            this._typeTable[98] = typeof(global::BrileRen.UAP.Toutiao.Models.CommonListItem);
            this._typeTable[99] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CommonListItem>);
            this._typeTable[100] = typeof(global::System.Action<global::MVVMSidekick.Views.StageManager>);
            this._typeTable[101] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Common.Models.Dto.DtoAppItem>);
            this._typeTable[102] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Common.Models.Dto.DtoAppItem>);
            this._typeTable[103] = typeof(global::BrileRen.UAP.Common.Models.Dto.DtoAppItem);
            this._typeTable[104] = typeof(global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction);
            this._typeTable[105] = typeof(global::System.Windows.Input.ICommand);
            this._typeTable[106] = typeof(global::Windows.UI.Xaml.Data.IValueConverter);
            this._typeTable[107] = typeof(global::Brain.Animate.AnimationTrigger);
            this._typeTable[108] = typeof(global::Brain.Animate.AnimationDefinition);
            this._typeTable[109] = typeof(global::Windows.UI.Xaml.FrameworkElement);
            this._typeTable[110] = typeof(global::Brain.Animate.BounceInLeftAnimation);
            this._typeTable[111] = typeof(global::Brain.Animate.PulseAnimation);
            this._typeTable[112] = typeof(global::Brain.Animate.ShakeAnimation);
            this._typeTable[113] = typeof(global::Brain.Animate.BounceInRightAnimation);
            this._typeTable[114] = typeof(global::Brain.Animate.BounceInUpAnimation);
            this._typeTable[115] = typeof(global::BrileRen.UAP.Toutiao.Views.AboutPage);
            this._typeTable[116] = typeof(global::BrileRen.UAP.Toutiao.Common.NavigationHelper);
            this._typeTable[117] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model);
            this._typeTable[118] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model>);
            this._typeTable[119] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.ArticleDetailPage_Model>);
            this._typeTable[120] = typeof(global::BrileRen.UAP.Toutiao.Models.ArticleDetailItem);
            this._typeTable[121] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.ArticleDetailItem>);
            this._typeTable[122] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.ImageItem>);
            this._typeTable[123] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.ImageItem>);
            this._typeTable[124] = typeof(global::BrileRen.UAP.Toutiao.Models.ImageItem);
            this._typeTable[125] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.ImageItem>);
            this._typeTable[126] = typeof(global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.ImageItem>);
            this._typeTable[127] = typeof(global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.CommentItem>);
            this._typeTable[128] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CommentItem>);
            this._typeTable[129] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.CommentItem>);
            this._typeTable[130] = typeof(global::BrileRen.UAP.Toutiao.Models.CommentItem);
            this._typeTable[131] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.CommentItem>);
            this._typeTable[132] = typeof(global::BrileRen.UAP.Toutiao.ControlHelper.WebViewProperties);
            this._typeTable[133] = typeof(global::BrileRen.UAP.Toutiao.Views.ArticleDetailPage);
            this._typeTable[134] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model);
            this._typeTable[135] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model>);
            this._typeTable[136] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.CommentPage_Model>);
            this._typeTable[137] = typeof(global::BrileRen.UAP.Toutiao.Views.CommentPage);
            this._typeTable[138] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model);
            this._typeTable[139] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>);
            this._typeTable[140] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.MediaDetailPage_Model>);
            this._typeTable[141] = typeof(global::BrileRen.UAP.Toutiao.Views.MediaDetailPage);
            this._typeTable[142] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model);
            this._typeTable[143] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>);
            this._typeTable[144] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SearchPage_Model>);
            this._typeTable[145] = typeof(global::BrileRen.UAP.Toutiao.Views.SearchPage);
            this._typeTable[146] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model);
            this._typeTable[147] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>);
            this._typeTable[148] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.SettingsPage_Model>);
            this._typeTable[149] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::System.String>);
            this._typeTable[150] = typeof(global::System.Collections.ObjectModel.Collection<global::System.String>);
            this._typeTable[151] = typeof(global::BrileRen.UAP.Toutiao.Views.SettingsPage);
            this._typeTable[152] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model);
            this._typeTable[153] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>);
            this._typeTable[154] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>);
            this._typeTable[155] = typeof(global::BrileRen.UAP.Toutiao.Utilities.LoginType);
            this._typeTable[156] = typeof(global::WinRTXamlToolkit.Controls.ImageButton);
            this._typeTable[157] = typeof(global::Windows.UI.Xaml.Controls.Button);
            this._typeTable[158] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            this._typeTable[159] = typeof(global::Windows.UI.Xaml.Media.ImageSource);
            this._typeTable[160] = typeof(global::Windows.UI.Xaml.Media.Stretch);
            this._typeTable[161] = typeof(global::System.Uri);
            this._typeTable[162] = typeof(global::BrileRen.UAP.Toutiao.Views.UserLoginPage);
            this._typeTable[163] = typeof(global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model);
            this._typeTable[164] = typeof(global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model>);
            this._typeTable[165] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model>);
            this._typeTable[166] = typeof(global::BrileRen.UAP.Toutiao.Models.UserInfoItem);
            this._typeTable[167] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.UserInfoItem>);
            this._typeTable[168] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.MediaItem>);
            this._typeTable[169] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.MediaItem>);
            this._typeTable[170] = typeof(global::BrileRen.UAP.Toutiao.Models.MediaItem);
            this._typeTable[171] = typeof(global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>);
            this._typeTable[172] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiItem);
            this._typeTable[173] = typeof(global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem>);
            this._typeTable[174] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem>);
            this._typeTable[175] = typeof(global::System.Collections.ObjectModel.Collection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem>);
            this._typeTable[176] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListItem);
            this._typeTable[177] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListGroupItem);
            this._typeTable[178] = typeof(global::BrileRen.UAP.Toutiao.Models.Dto.DtoDongtaiListUserItem);
            this._typeTable[179] = typeof(global::BrileRen.UAP.Toutiao.Views.UserProfilePage);
        }
    }
}
#pragma warning restore 1591
