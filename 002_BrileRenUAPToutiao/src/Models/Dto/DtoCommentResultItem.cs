/*
 * Holds the service's reply after a comment is posted, bound from snake_case JSON keys by
 * Json.NET, using the same key names as the matching fields of the comment DTO.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using BrileRen.UAP.Common.Utilities;
using System;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The reply to a posted comment.
	/// </summary>
	public class DtoCommentResultItem
	{
		[JsonProperty(PropertyName = "id")]
		public string Id
		{ set; get; }
		[JsonProperty(PropertyName = "text")]
		public string Text
		{ set; get; }
		/// <summary>
		/// As in the comment DTO, create_time becomes a DateTime through
		/// TimestampDateTimeConverter.
		/// </summary>
		[JsonProperty(PropertyName = "create_time")]
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		public DateTime CreateTime
		{ set; get; }
		[JsonProperty(PropertyName = "user_id")]
		public string UserId
		{ set; get; }
		[JsonProperty(PropertyName = "user_name")]
		public string UserName
		{ set; get; }
		[JsonProperty(PropertyName = "user_profile_image_url")]
		public string UserProfileImageUrl
		{ set; get; }
	}
}
