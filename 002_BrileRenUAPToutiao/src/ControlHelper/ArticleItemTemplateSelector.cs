/*
 * Picks one of six article list item templates for each bound item; the templates themselves are
 * set from XAML through the properties. The checks run in a fixed order and the first match wins.
 * Ads and the app-wide traffic-saving setting therefore override any layout the item's own content
 * would select. Items that are not article DTOs get the ad template.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models.Dto;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    /// <summary>
    /// 文章列表项模板选择器。
    /// </summary>
    public class ArticleItemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// 加载简单模式（模板1）。
        /// </summary>
        public DataTemplate ArticleListItemSimple { get; set; }
        /// <summary>
        /// 加载右侧图片模式（模板2）。
        /// </summary>
        public DataTemplate ArticleListItemWithRightImage { get; set; }
        /// <summary>
        /// 加载组图模式（模板3）。
        /// </summary>
        public DataTemplate ArticleListItemWithImageList { get; set; }
        /// <summary>
        /// 加载图片模式（模板4）。
        /// </summary>
        public DataTemplate ArticleListItemOnlyImage { get; set; }
        /// <summary>
        /// 加载文本模式（模板5）。
        /// </summary>
        public DataTemplate ArticleListItemOnlyText { get; set; }
        /// <summary>
        /// 加载广告项模板（模板6）。
        /// </summary>
        public DataTemplate ArticleListItemOnlyAd { get; set; }

        /// <summary>
        /// 根据指定条件选择模板。
        /// </summary>
        /// <param name="item">属性值</param>
        /// <param name="container">父容器</param>
        /// <returns>模板</returns>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Anything that is not a DtoArticleListItem, including null, skips every check and
            // gets the ad template returned at the end.
            DtoArticleListItem itemEntity = item as DtoArticleListItem;
            if (itemEntity != null)
            {
                if (itemEntity.IsAd)
                {
                    return ArticleListItemOnlyAd;
                }
                // Read from the shared settings singleton each time a template is selected, so a
                // change to the setting only affects items whose template is chosen afterwards.
                if (SingletonProvider<CommonAppSettings>.Instance.IsEnableSaveTrafficMode)
                {
                    return ArticleListItemSimple;
                }
                // Cell type "3" items never reach the image-count checks below; the label strings
                // alone decide between the text-only and image-only templates.
                if (itemEntity.CellType == "3")
                {
                    if (itemEntity.Label == "段子" || itemEntity.Label == "语录")
                    {
                        return ArticleListItemOnlyText;
                    }
                    return ArticleListItemOnlyImage;
                }
                // Exactly three images are needed. For example, a non-ad item with cell type "1",
                // two images and a middle image gets the right-image template.
                if (itemEntity.ImageList != null &&
                    itemEntity.ImageList.Count == 3)
                {
                    return ArticleListItemWithImageList;
                }
                if (itemEntity.MiddleImage != null)
                {
                    return ArticleListItemWithRightImage;
                }
                return ArticleListItemSimple;
            }
            return ArticleListItemOnlyAd;
        }
    }
}
