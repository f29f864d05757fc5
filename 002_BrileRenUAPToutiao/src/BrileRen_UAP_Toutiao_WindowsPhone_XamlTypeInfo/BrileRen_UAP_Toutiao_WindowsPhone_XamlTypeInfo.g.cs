namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;

    internal partial class XamlTypeInfoProvider
    {
        private List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    _otherProviders = new List<Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    Windows.UI.Xaml.Markup.IXamlMetadataProvider part;
                    part = new Microsoft.Advertising.Mobile.UI.UI_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                    part = new Brain.Animate.AnimationManager_Portable_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                    part = new Coding4Fun.Toolkit.Controls.Coding4Fun_Toolkit_Controls__WP81__XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                    part = new LorveRio.LorveRio_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                    part = new UmengSocialSDK.UmengSocialWP_Winrt_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                    part = new WinRTXamlToolkit.WinRTXamlToolkit_WindowsPhone_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(part);
                }
                return _otherProviders;
            }
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            Windows.UI.Xaml.Markup.IXamlType backupType = null;
            for (int i = 0; i < OtherProviders.Count; i++)
            {
                xamlType = OtherProviders[i].GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        backupType = xamlType;
                    }
                }
            }
            return backupType;
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            Windows.UI.Xaml.Markup.IXamlType backupType = null;
            for (int i = 0; i < OtherProviders.Count; i++)
            {
                xamlType = OtherProviders[i].GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    else
                    {
                        backupType = xamlType;
                    }
                }
            }
            return backupType;
        }

        private  object get_0_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }

        private  void set_0_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.A = (global::System.Byte)Value;
        }

        private  object get_1_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }

        private  void set_1_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.B = (global::System.Byte)Value;
        }

        private  object get_2_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }

        private  void set_2_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.G = (global::System.Byte)Value;
        }

        private  object get_3_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }

        private  void set_3_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.R = (global::System.Byte)Value;
        }

        private  object get_4_MVVMPage_ViewModel(object instance)
        {
            global::MVVMSidekick.Views.MVVMPage that = (global::MVVMSidekick.Views.MVVMPage)instance;
            return that.ViewModel;
        }

        private  void set_4_MVVMPage_ViewModel(object instance, object Value)
        {
            global::MVVMSidekick.Views.MVVMPage that = (global::MVVMSidekick.Views.MVVMPage)instance;
            that.ViewModel = (global::MVVMSidekick.ViewModels.IViewModel)Value;
        }

        private  object get_5_MVVMPage_ContentObject(object instance)
        {
            global::MVVMSidekick.Views.MVVMPage that = (global::MVVMSidekick.Views.MVVMPage)instance;
            return that.ContentObject;
        }

        private  void set_5_MVVMPage_ContentObject(object instance, object Value)
        {
            global::MVVMSidekick.Views.MVVMPage that = (global::MVVMSidekick.Views.MVVMPage)instance;
            that.ContentObject = (global::System.Object)Value;
        }

        private  object get_6_MVVMPage_ViewType(object instance)
        {
            global::MVVMSidekick.Views.MVVMPage that = (global::MVVMSidekick.Views.MVVMPage)instance;
            return that.ViewType;
        }

        private  object get_7_MainPage_Model_IsLoaded(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            return that.IsLoaded;
        }

        private  void set_7_MainPage_Model_IsLoaded(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            that.IsLoaded = (global::System.Boolean)Value;
        }

        private  object get_8_MainPage_Model_CurrentTheme(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            return that.CurrentTheme;
        }

        private  void set_8_MainPage_Model_CurrentTheme(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            that.CurrentTheme = (global::Windows.UI.Xaml.ElementTheme)Value;
        }

        private  object get_9_MainPage_Model_UserCity(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            return that.UserCity;
        }

        private  void set_9_MainPage_Model_UserCity(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            that.UserCity = (global::System.String)Value;
        }

        private  object get_10_MainPage_Model_UserCategoryItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            return that.UserCategoryItemList;
        }

        private  void set_10_MainPage_Model_UserCategoryItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model that = (global::BrileRen.UAP.Toutiao.ViewModels.MainPage_Model)instance;
            that.UserCategoryItemList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.UserCategoryItem>)Value;
        }

        private  object get_11_UserCategoryItem_CurrentCategoryItem(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            return that.CurrentCategoryItem;
        }

        private  void set_11_UserCategoryItem_CurrentCategoryItem(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            that.CurrentCategoryItem = (global::BrileRen.UAP.Toutiao.Models.CategoryItem)Value;
        }

        private  object get_12_UserCategoryItem_MaxBehotTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            return that.MaxBehotTime;
        }

        private  void set_12_UserCategoryItem_MaxBehotTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            that.MaxBehotTime = (global::System.String)Value;
        }

        private  object get_13_UserCategoryItem_MinBehotTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            return that.MinBehotTime;
        }

        private  void set_13_UserCategoryItem_MinBehotTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            that.MinBehotTime = (global::System.String)Value;
        }

        private  object get_14_UserCategoryItem_ScrollToIndex(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            return that.ScrollToIndex;
        }

        private  void set_14_UserCategoryItem_ScrollToIndex(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            that.ScrollToIndex = (global::System.Int32)Value;
        }

        private  object get_15_UserCategoryItem_ArticleItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            return that.ArticleItemList;
        }

        private  void set_15_UserCategoryItem_ArticleItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.UserCategoryItem that = (global::BrileRen.UAP.Toutiao.Models.UserCategoryItem)instance;
            that.ArticleItemList = (global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>)Value;
        }

        private  object get_16_DtoArticleListItem_Comment(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Comment;
        }

        private  void set_16_DtoArticleListItem_Comment(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Comment = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoCommentItem)Value;
        }

        private  object get_17_DtoArticleListItem_BanComment(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.BanComment;
        }

        private  void set_17_DtoArticleListItem_BanComment(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.BanComment = (global::System.String)Value;
        }

        private  object get_18_DtoArticleListItem_Abstract(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Abstract;
        }

        private  void set_18_DtoArticleListItem_Abstract(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Abstract = (global::System.String)Value;
        }

        private  object get_19_DtoArticleListItem_ImageList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.ImageList;
        }

        private  void set_19_DtoArticleListItem_ImageList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.ImageList = (global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem>)Value;
        }

        private  object get_20_DtoImageItem_Url(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            return that.Url;
        }

        private  void set_20_DtoImageItem_Url(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            that.Url = (global::System.String)Value;
        }

        private  object get_21_DtoImageItem_Width(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            return that.Width;
        }

        private  void set_21_DtoImageItem_Width(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            that.Width = (global::System.String)Value;
        }

        private  object get_22_DtoImageItem_Height(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            return that.Height;
        }

        private  void set_22_DtoImageItem_Height(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            that.Height = (global::System.String)Value;
        }

        private  object get_23_DtoImageItem_UrlList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            return that.UrlList;
        }

        private  void set_23_DtoImageItem_UrlList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem)instance;
            that.UrlList = (global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem>)Value;
        }

        private  object get_24_DtoUrlItem_Url(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem)instance;
            return that.Url;
        }

        private  void set_24_DtoUrlItem_Url(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoUrlItem)instance;
            that.Url = (global::System.String)Value;
        }

        private  object get_25_DtoArticleListItem_HasVideo(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.HasVideo;
        }

        private  void set_25_DtoArticleListItem_HasVideo(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.HasVideo = (global::System.Boolean)Value;
        }

        private  object get_26_DtoArticleListItem_ArticleType(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.ArticleType;
        }

        private  void set_26_DtoArticleListItem_ArticleType(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.ArticleType = (global::System.String)Value;
        }

        private  object get_27_DtoArticleListItem_Tag(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Tag;
        }

        private  void set_27_DtoArticleListItem_Tag(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Tag = (global::System.String)Value;
        }

        private  object get_28_DtoArticleListItem_HasM3u8Video(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.HasM3u8Video;
        }

        private  void set_28_DtoArticleListItem_HasM3u8Video(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.HasM3u8Video = (global::System.String)Value;
        }

        private  object get_29_DtoArticleListItem_Keywords(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Keywords;
        }

        private  void set_29_DtoArticleListItem_Keywords(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Keywords = (global::System.String)Value;
        }

        private  object get_30_DtoArticleListItem_HasMp4Video(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.HasMp4Video;
        }

        private  void set_30_DtoArticleListItem_HasMp4Video(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.HasMp4Video = (global::System.String)Value;
        }

        private  object get_31_DtoArticleListItem_ArticleSubType(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.ArticleSubType;
        }

        private  void set_31_DtoArticleListItem_ArticleSubType(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.ArticleSubType = (global::System.String)Value;
        }

        private  object get_32_DtoArticleListItem_RepinTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.RepinTime;
        }

        private  void set_32_DtoArticleListItem_RepinTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.RepinTime = (global::System.DateTime)Value;
        }

        private  object get_33_DtoArticleListItem_Title(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Title;
        }

        private  void set_33_DtoArticleListItem_Title(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Title = (global::System.String)Value;
        }

        private  object get_34_DtoArticleListItem_Tip(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Tip;
        }

        private  void set_34_DtoArticleListItem_Tip(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Tip = (global::System.String)Value;
        }

        private  object get_35_DtoArticleListItem_CommentCount(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.CommentCount;
        }

        private  void set_35_DtoArticleListItem_CommentCount(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.CommentCount = (global::System.String)Value;
        }

        private  object get_36_DtoArticleListItem_ShareUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.ShareUrl;
        }

        private  void set_36_DtoArticleListItem_ShareUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.ShareUrl = (global::System.String)Value;
        }

        private  object get_37_DtoArticleListItem_Source(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Source;
        }

        private  void set_37_DtoArticleListItem_Source(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Source = (global::System.String)Value;
        }

        private  object get_38_DtoArticleListItem_Hot(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Hot;
        }

        private  void set_38_DtoArticleListItem_Hot(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Hot = (global::System.String)Value;
        }

        private  object get_39_DtoArticleListItem_ArticleUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.ArticleUrl;
        }

        private  void set_39_DtoArticleListItem_ArticleUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.ArticleUrl = (global::System.String)Value;
        }

        private  object get_40_DtoArticleListItem_RepinCount(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.RepinCount;
        }

        private  void set_40_DtoArticleListItem_RepinCount(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.RepinCount = (global::System.String)Value;
        }

        private  object get_41_DtoArticleListItem_PublishTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.PublishTime;
        }

        private  void set_41_DtoArticleListItem_PublishTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.PublishTime = (global::System.DateTime?)Value;
        }

        private  object get_42_DtoArticleListItem_UserBury(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.UserBury;
        }

        private  void set_42_DtoArticleListItem_UserBury(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.UserBury = (global::System.String)Value;
        }

        private  object get_43_DtoArticleListItem_UserRepinTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.UserRepinTime;
        }

        private  void set_43_DtoArticleListItem_UserRepinTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.UserRepinTime = (global::System.String)Value;
        }

        private  object get_44_DtoArticleListItem_DisplayTitle(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.DisplayTitle;
        }

        private  void set_44_DtoArticleListItem_DisplayTitle(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.DisplayTitle = (global::System.String)Value;
        }

        private  object get_45_DtoArticleListItem_TagId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.TagId;
        }

        private  void set_45_DtoArticleListItem_TagId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.TagId = (global::System.String)Value;
        }

        private  object get_46_DtoArticleListItem_LargeImageList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.LargeImageList;
        }

        private  void set_46_DtoArticleListItem_LargeImageList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.LargeImageList = (global::System.Collections.Generic.List<global::BrileRen.UAP.Toutiao.Models.Dto.DtoImageItem>)Value;
        }

        private  object get_47_DtoArticleListItem_UserDigg(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.UserDigg;
        }

        private  void set_47_DtoArticleListItem_UserDigg(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.UserDigg = (global::System.String)Value;
        }

        private  object get_48_DtoArticleListItem_BuryCount(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.BuryCount;
        }

        private  void set_48_DtoArticleListItem_BuryCount(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.BuryCount = (global::System.String)Value;
        }

        private  object get_49_DtoArticleListItem_Level(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Level;
        }

        private  void set_49_DtoArticleListItem_Level(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Level = (global::System.String)Value;
        }

        private  object get_50_DtoArticleListItem_Url(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.Url;
        }

        private  void set_50_DtoArticleListItem_Url(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.Url = (global::System.String)Value;
        }

        private  object get_51_DtoArticleListItem_DisplayUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            return that.DisplayUrl;
        }

        private  void set_51_DtoArticleListItem_DisplayUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem that = (global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem)instance;
            that.DisplayUrl = (global::System.String)Value;
        }
    }
}
