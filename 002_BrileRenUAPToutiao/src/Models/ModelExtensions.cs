using System;
using BrileRen.UAP.Toutiao.Models.Dto;

namespace BrileRen.UAP.Toutiao.Models
{
    /// <summary>
    ///     模型映射扩展类
    /// </summary>
    public static class ModelExtensions
    {
        /// <summary>
        ///     判断请求是否成功
        /// </summary>
        /// <param name="item">
        ///     <see cref="DtoOriginalResponseItem" />
        /// </param>
        /// <returns>是否成功</returns>
        public static bool IsSuccess(this DtoOriginalResponseItem item)
        {
            // A null response counts as failure, and only the exact, case-sensitive message
            // "success" counts as success.
            return item != null && item.Message == "success";
        }
        /// <summary>
        /// This delegate duplicates the test in IsNormalArticleListItem so it can be handed to LINQ
        /// filters; keep the two conditions in step when either changes.
        /// </summary>
        public static Func<DtoArticleListItem, bool> FuncIsNormalArticleListItem =
            x =>
            {
                // A null x throws here. An item is dropped if any one of the four markers matches,
                // including cell types "9" and "17".
                if (x.Tag != "ad" && x.Label != "推广" && x.CellType != "9" && x.CellType != "17")
                {
                    return true;
                }
                return false;
            };

        /// <summary>
        /// 判断文章列表项是否为正常的文章
        /// </summary>
        /// <param name="item">列表项</param>
        /// <returns>是否是正常的文章列表项</returns>
        public static bool IsNormalArticleListItem(this DtoArticleListItem item)
        {
            // Same four exclusion checks as the delegate above; a null item throws a
            // NullReferenceException.
            if (item.Tag != "ad" && item.Label != "推广" && item.CellType != "9" && item.CellType != "17")
            {
                return true;
            }
                return false;
        }



        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoCategoryItem" />
        /// </param>
        /// <returns>
        ///     <see cref="CategoryItem" />
        /// </returns>
        public static CategoryItem ToBindableItem(this DtoCategoryItem model)
        {
            // DynamicMap copies members by matching names, so members missing from either side
            // stay at their defaults.
            var ret = AutoMapper.Mapper.DynamicMap<CategoryItem>(model);
            return ret;
        }

        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoArticleDetailItem" />
        /// </param>
        /// <returns>
        ///     <see cref="ArticleDetailItem" />
        /// </returns>
        public static ArticleDetailItem ToBindableItem(this DtoArticleDetailItem model)
        {
            var ret = AutoMapper.Mapper.DynamicMap<ArticleDetailItem>(model);
            // If the mapped ThumbImage list is null, this loop throws.
            foreach (var item in ret.ThumbImage)
            {
                // Every occurrence of "thumb" in the URL is replaced, not only the size segment,
                // and a null Url throws.
                item.Url = item.Url.Replace("thumb", "large");
            }
            return ret;
        }

        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoImageItem" />
        /// </param>
        /// <returns>
        ///     <see cref="ImageItem" />
        /// </returns>
        public static ImageItem ToBindableItem(this DtoImageItem model)
        {
            var ret = AutoMapper.Mapper.DynamicMap<ImageItem>(model);
            return ret;
        }

        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoLabelItem" />
        /// </param>
        /// <returns>
        ///     <see cref="LabelItem" />
        /// </returns>
        public static LabelItem ToBindableItem(this DtoLabelItem model)
        {
            var ret = AutoMapper.Mapper.DynamicMap<LabelItem>(model);
            return ret;
        }

        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoCommentItem" />
        /// </param>
        /// <returns>
        ///     <see cref="CommentItem" />
        /// </returns>
        public static CommentItem ToBindableItem(this DtoCommentItem model)
        {
            return AutoMapper.Mapper.DynamicMap<CommentItem>(model);
        }

        /// <summary>
        ///     将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoUserInfoItem" />
        /// </param>
        /// <returns>
        ///     <see cref="UserInfoItem" />
        /// </returns>
        public static UserInfoItem ToBindableItem(this DtoUserInfoItem model)
        {
            return AutoMapper.Mapper.DynamicMap<UserInfoItem>(model);
        }

        /// <summary>
        /// 将Dto项转为视图模型项
        /// </summary>
        /// <param name="model">
        ///     <see cref="DtoMediaItem" />
        /// </param>
        /// <returns>
        ///     <see cref="MediaItem" />
        /// </returns>
        public static MediaItem ToBindableItem(this DtoMediaItem model)
        {
            // Only same-named members copy across, so any MediaItem member with no match in the
            // source keeps its default value.
            return AutoMapper.Mapper.DynamicMap<MediaItem>(model);
        }
    }
}
