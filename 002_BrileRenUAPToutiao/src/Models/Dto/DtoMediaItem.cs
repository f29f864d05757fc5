/*
 * Describes one media entry as Json.NET reads it. It is the element type of both
 * DtoMediaListItem.List and DtoSubscriptionMediaListItem.Data. Ids, counts and the subscribed
 * marker are all strings, and only last_time is turned into a DateTime by
 * TimestampDateTimeConverter.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Common.Utilities;
using Newtonsoft.Json;
using System;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoMediaItem
	{
		[JsonProperty(PropertyName = "media_id")]
		public string MediaId
		{ set; get; }
		[JsonProperty(PropertyName = "description")]
		public string Description
		{ set; get; }
		/// <summary>
		/// A string, so code testing subscription compares text rather than a bool.
		/// </summary>
		[JsonProperty(PropertyName = "is_subscribed")]
		public string IsSubscribed
		{ set; get; }
		[JsonProperty(PropertyName = "entry_id")]
		public string EntryId
		{ set; get; }
		[JsonProperty(PropertyName = "id")]
		public string Id
		{ set; get; }
		[JsonProperty(PropertyName = "icon")]
		public string Icon
		{ set; get; }
		/// <summary>
		/// Kept as text; parse it before doing arithmetic.
		/// </summary>
		[JsonProperty(PropertyName = "subscribe_count")]
		public string SubscribeCount
		{ set; get; }
		[JsonProperty(PropertyName = "auth_info")]
		public string AuthInfo
		{ set; get; }
		[JsonProperty(PropertyName = "name")]
		public string Name
		{ set; get; }
		[JsonProperty(PropertyName = "share_url")]
		public string ShareUrl
		{ set; get; }
		[JsonProperty(PropertyName = "vip_level")]
		public string VipLevel
		{ set; get; }
		[JsonProperty(PropertyName = "type")]
		public string Type
		{ set; get; }
		[JsonProperty(PropertyName = "badge")]
		public string Badge
		{ set; get; }
		/// <summary>
		/// Non-nullable. When "last_time" is missing, it stays default(DateTime).
		/// </summary>
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		[JsonProperty(PropertyName = "last_time")]
		public DateTime LastTime
		{ set; get; }
		/// <summary>
		/// A separate key from "description"; the two can differ and are not merged.
		/// </summary>
		[JsonProperty(PropertyName = "item_description")]
		public string ItemDescription
		{ set; get; }
	}
}
