/*
 * Holds one comment as Json.NET reads it from the service, with each property bound to its
 * snake_case JSON key by JsonProperty. create_time is the only field that passes through a
 * converter; the rest are read directly as strings or a bool.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using BrileRen.UAP.Common.Utilities;
using System;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// A comment as the service sends it. The names match CommentItem, which is mapped from it by name.
	/// </summary>
	public class DtoCommentItem
	{
		/// <summary>
		/// UserBury, UserDigg, BuryCount and DiggCount are strings, so callers must parse them
		/// before doing any arithmetic.
		/// </summary>
		[JsonProperty(PropertyName = "user_bury")]
		public string UserBury
		{ set; get; }
		[JsonProperty(PropertyName = "text")]
		public string Text
		{ set; get; }
		[JsonProperty(PropertyName = "comment_id")]
		public string CommentId
		{ set; get; }
		/// <summary>
		/// Converted by TimestampDateTimeConverter rather than read as text, so the JSON value must
		/// be in the form that converter accepts.
		/// </summary>
		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime CreateTime
		{ set; get; }
		[JsonProperty(PropertyName = "user_digg")]
		public string UserDigg
		{ set; get; }
		[JsonProperty(PropertyName = "id")]
		public string Id
		{ set; get; }
		[JsonProperty(PropertyName = "description")]
		public string Description
		{ set; get; }
		[JsonProperty(PropertyName = "user_id")]
		public string UserId
		{ set; get; }
		[JsonProperty(PropertyName = "bury_count")]
		public string BuryCount
		{ set; get; }
		[JsonProperty(PropertyName = "digg_count")]
		public string DiggCount
		{ set; get; }
		/// <summary>
		/// A bool, so when the key is absent it keeps its default of false.
		/// </summary>
		[JsonProperty(PropertyName = "user_verified")]
		public bool UserVerified
		{ set; get; }
		[JsonProperty(PropertyName = "platform")]
		public string Platform
		{ set; get; }
		[JsonProperty(PropertyName = "user_name")]
		public string UserName
		{ set; get; }
		[JsonProperty(PropertyName = "user_profile_image_url")]
		public string UserProfileImageUrl
		{ set; get; }
	}
}
