/*
 * The JSON shape of one article row for Json.NET, with JsonProperty naming each key. Counts and
 * most flags stay strings; HasImage, HasVideo and UserVerified are bools, and IsAd has no
 * JsonProperty. Five times go through the converter. BehotTime and RepinTime are plain DateTime,
 * so a null, empty or missing value leaves default(DateTime). PublishTime, CreateTime and
 * DisplayTime are nullable and end up null instead.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using BrileRen.UAP.Common.Utilities;
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// One entry of an article list (feed, search, favourites). The times are epoch seconds.
	/// </summary>
	public class DtoArticleListItem
	{
		[JsonProperty(PropertyName = "abstract")]
		public string Abstract
		{ set; get; }
		[JsonProperty(PropertyName = "article_sub_type")]
		public string ArticleSubType
		{ set; get; }
		[JsonProperty(PropertyName = "article_type")]
		public string ArticleType
		{ set; get; }
		[JsonProperty(PropertyName = "article_url")]
		public string ArticleUrl
		{ set; get; }
		[JsonProperty(PropertyName = "avatar_url")]
		public string AvatarUrl
		{ set; get; }
		[JsonProperty(PropertyName = "ban_comment")]
		public string BanComment
		{ set; get; }
		/// <summary>
		/// Counts such as "3" stay text; parse them before comparing or adding.
		/// </summary>
		[JsonProperty(PropertyName = "bury_count")]
		public string BuryCount
		{ set; get; }
		/// <summary>
		/// cell_type is kept as the raw string; nothing here interprets it.
		/// </summary>
		[JsonProperty(PropertyName = "cell_type")]
		public string CellType
		{ set; get; }
		[JsonProperty(PropertyName = "comment_count")]
		public string CommentCount
		{ set; get; }
		[JsonProperty(PropertyName = "content")]
		public string Content
		{ set; get; }
		[JsonProperty(PropertyName = "digg_count")]
		public string DiggCount
		{ set; get; }
		[JsonProperty(PropertyName = "display_title")]
		public string DisplayTitle
		{ set; get; }
		[JsonProperty(PropertyName = "display_url")]
		public string DisplayUrl
		{ set; get; }
		[JsonProperty(PropertyName = "group_flags")]
		public string GroupFlags
		{ set; get; }
		[JsonProperty(PropertyName = "group_id")]
		public string GroupId
		{ set; get; }
		/// <summary>
		/// These two video flags are strings read from their own keys, apart from the bool
		/// HasVideo; nothing here keeps them in agreement.
		/// </summary>
		[JsonProperty(PropertyName = "has_m3u8_video")]
		public string HasM3u8Video
		{ set; get; }
		[JsonProperty(PropertyName = "has_mp4_video")]
		public string HasMp4Video
		{ set; get; }
		[JsonProperty(PropertyName = "hot")]
		public string Hot
		{ set; get; }
		[JsonProperty(PropertyName = "keywords")]
		public string Keywords
		{ set; get; }
		[JsonProperty(PropertyName = "label")]
		public string Label
		{ set; get; }
		[JsonProperty(PropertyName = "label_style")]
		public string LabelStyle
		{ set; get; }
		[JsonProperty(PropertyName = "level")]
		public string Level
		{ set; get; }
		[JsonProperty(PropertyName = "preload_web")]
		public string PreloadWeb
		{ set; get; }
		[JsonProperty(PropertyName = "repin_count")]
		public string RepinCount
		{ set; get; }
		[JsonProperty(PropertyName = "screen_name")]
		public string ScreenName
		{ set; get; }
		[JsonProperty(PropertyName = "share_url")]
		public string ShareUrl
		{ set; get; }
		[JsonProperty(PropertyName = "source")]
		public string Source
		{ set; get; }
		[JsonProperty(PropertyName = "tag")]
		public string Tag
		{ set; get; }
		[JsonProperty(PropertyName = "tag_id")]
		public string TagId
		{ set; get; }
		[JsonProperty(PropertyName = "tip")]
		public string Tip
		{ set; get; }
		[JsonProperty(PropertyName = "title")]
		public string Title
		{ set; get; }
		[JsonProperty(PropertyName = "url")]
		public string Url
		{ set; get; }
		/// <summary>
		/// user_bury, user_digg and user_repin stay strings as sent.
		/// </summary>
		[JsonProperty(PropertyName = "user_bury")]
		public string UserBury
		{ set; get; }
		[JsonProperty(PropertyName = "user_digg")]
		public string UserDigg
		{ set; get; }
		[JsonProperty(PropertyName = "user_id")]
		public string UserId
		{ set; get; }
		[JsonProperty(PropertyName = "user_repin")]
		public string UserRepin
		{ set; get; }
		/// <summary>
		/// Read from a different key than RepinTime and kept as text, with no converter.
		/// </summary>
		[JsonProperty(PropertyName = "user_repin_time")]
		public string UserRepinTime
		{ set; get; }
		/// <summary>
		/// A missing key leaves false.
		/// </summary>
		[JsonProperty(PropertyName = "has_image")]
		public bool HasImage
		{ set; get; }
		[JsonProperty(PropertyName = "has_video")]
		public bool HasVideo
		{ set; get; }
		/// <summary>
		/// Set locally for the ad row of a list; the server does not send it.
		/// </summary>
		public bool IsAd
		{ set; get; }
		[JsonProperty(PropertyName = "user_verified")]
		public bool UserVerified
		{ set; get; }
		/// <summary>
		/// A number or numeric string of seconds; for example, 3600 gives one hour past the epoch
		/// in UTC.
		/// </summary>
		[JsonProperty(PropertyName = "behot_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime BehotTime
		{ set; get; }
		[JsonProperty(PropertyName = "repin_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime RepinTime
		{ set; get; }
		/// <summary>
		/// Nullable, so a JSON null or an empty string gives null, and a missing key also leaves
		/// null.
		/// </summary>
		[JsonProperty(PropertyName = "publish_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime? PublishTime
		{ set; get; }
		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime? CreateTime
		{ set; get; }
		[JsonProperty(PropertyName = "display_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime? DisplayTime
		{ set; get; }
		/// <summary>
		/// Either list may be absent and then stays null; no empty list is created.
		/// </summary>
		[JsonProperty(PropertyName = "image_list")]
		public List<DtoImageItem> ImageList
		{ set; get; }
		[JsonProperty(PropertyName = "large_image_list")]
		public List<DtoImageItem> LargeImageList
		{ set; get; }
		/// <summary>
		/// Single image objects, beside the two lists above.
		/// </summary>
		[JsonProperty(PropertyName = "middle_image")]
		public DtoImageItem MiddleImage
		{ set; get; }
		[JsonProperty(PropertyName = "large_image")]
		public DtoImageItem LargeImage
		{ set; get; }
		/// <summary>
		/// A nested comment object, left null when the reply lacks it.
		/// </summary>
		[JsonProperty(PropertyName = "comment")]
		public DtoCommentItem Comment
		{ set; get; }
	}
}
