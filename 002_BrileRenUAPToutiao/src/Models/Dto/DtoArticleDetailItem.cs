/*
 * The JSON shape of one article's detail for Json.NET. JsonProperty gives each key. Nested images,
 * labels and related articles go into other DTOs, and both times pass through
 * TimestampDateTimeConverter. Counts and most flags stay strings; only HasVideo and HasImage are
 * bools.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using BrileRen.UAP.Common.Utilities;
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// An article's detail. The names match ArticleDetailItem, which is mapped from it by name.
	/// </summary>
	public class DtoArticleDetailItem
	{
		/// <summary>
		/// Counts arrive as text such as "12" and are not parsed here; anything doing arithmetic
		/// must parse them first.
		/// </summary>
		[JsonProperty(PropertyName = "bury_count")]
		public string BuryCount
		{ set; get; }
		[JsonProperty(PropertyName = "user_bury")]
		public string UserBury
		{ set; get; }
		[JsonProperty(PropertyName = "ban_comment")]
		public string BanComment
		{ set; get; }
		[JsonProperty(PropertyName = "repin_count")]
		public string RepinCount
		{ set; get; }
		[JsonProperty(PropertyName = "url")]
		public string Url
		{ set; get; }
		[JsonProperty(PropertyName = "display_url")]
		public string DisplayUrl
		{ set; get; }
		[JsonProperty(PropertyName = "digg_count")]
		public string DiggCount
		{ set; get; }
		[JsonProperty(PropertyName = "share_url")]
		public string ShareUrl
		{ set; get; }
		[JsonProperty(PropertyName = "source")]
		public string Source
		{ set; get; }
		[JsonProperty(PropertyName = "comment_count")]
		public string CommentCount
		{ set; get; }
		[JsonProperty(PropertyName = "label_list")]
		public List<DtoLabelItem> LabelList
		{ set; get; }
		/// <summary>
		/// Related articles reuse the list-row type, so each carries the same fields as a feed
		/// entry.
		/// </summary>
		[JsonProperty(PropertyName = "related_news")]
		public List<DtoArticleListItem> RelatedNews
		{ set; get; }
		[JsonProperty(PropertyName = "context")]
		public string Context
		{ set; get; }
		[JsonProperty(PropertyName = "user_digg")]
		public string UserDigg
		{ set; get; }
		[JsonProperty(PropertyName = "group_id")]
		public string GroupId
		{ set; get; }
		[JsonProperty(PropertyName = "delete")]
		public string Delete
		{ set; get; }
		[JsonProperty(PropertyName = "abstract")]
		public string Abstract
		{ set; get; }
		/// <summary>
		/// No list has a default, so a key the reply lacks leaves the list null rather than empty.
		/// </summary>
		[JsonProperty(PropertyName = "image_list")]
		public List<DtoImageItem> ImageList
		{ set; get; }
		/// <summary>
		/// A missing key leaves false.
		/// </summary>
		[JsonProperty(PropertyName = "has_video")]
		public bool HasVideo
		{ set; get; }
		[JsonProperty(PropertyName = "article_type")]
		public string ArticleType
		{ set; get; }
		[JsonProperty(PropertyName = "tag")]
		public string Tag
		{ set; get; }
		[JsonProperty(PropertyName = "article_sub_type")]
		public string ArticleSubType
		{ set; get; }
		[JsonProperty(PropertyName = "title")]
		public string Title
		{ set; get; }
		[JsonProperty(PropertyName = "thumb_image")]
		public List<DtoImageItem> ThumbImage
		{ set; get; }
		[JsonProperty(PropertyName = "content")]
		public string Content
		{ set; get; }
		[JsonProperty(PropertyName = "article_url")]
		public string ArticleUrl
		{ set; get; }
		/// <summary>
		/// A plain DateTime, so a null or empty publish_time becomes default(DateTime) instead of
		/// no value; the list-row type makes this field nullable.
		/// </summary>
		[JsonProperty(PropertyName = "publish_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime PublishTime
		{ set; get; }
		[JsonProperty(PropertyName = "group_flags")]
		public string GroupFlags
		{ set; get; }
		[JsonProperty(PropertyName = "display_title")]
		public string DisplayTitle
		{ set; get; }
		[JsonProperty(PropertyName = "tag_id")]
		public string TagId
		{ set; get; }
		[JsonProperty(PropertyName = "image_detail")]
		public List<DtoImageItem> ImageDetail
		{ set; get; }
		/// <summary>
		/// Same as PublishTime: seconds since the epoch, read as UTC.
		/// </summary>
		[JsonProperty(PropertyName = "behot_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime BehotTime
		{ set; get; }
		[JsonProperty(PropertyName = "preload_web")]
		public string PreloadWeb
		{ set; get; }
		[JsonProperty(PropertyName = "has_image")]
		public bool HasImage
		{ set; get; }
		/// <summary>
		/// A single image object here, while ImageList, ThumbImage and ImageDetail are lists.
		/// </summary>
		[JsonProperty(PropertyName = "middle_image")]
		public DtoImageItem MiddleImage
		{ set; get; }
	}
}
