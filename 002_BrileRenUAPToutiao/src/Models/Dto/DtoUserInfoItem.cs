/*
 * Maps a user info object. It shares user_id, screen_name, avatar_url, user_verified and
 * description with DtoDongtaiListUserItem, and adds name, gender and session_key.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoUserInfoItem
	{
		[JsonProperty(PropertyName = "user_id")]
		public string UserId
		{ set; get; }
		[JsonProperty(PropertyName = "name")]
		public string Name
		{ set; get; }
		[JsonProperty(PropertyName = "gender")]
		public string Gender
		{ set; get; }
		[JsonProperty(PropertyName = "screen_name")]
		public string ScreenName
		{ set; get; }
		[JsonProperty(PropertyName = "avatar_url")]
		public string AvatarUrl
		{ set; get; }
		[JsonProperty(PropertyName = "session_key")]
		public string SessionKey
		{ set; get; }
		/// <summary>
		/// A bool, so it reads false when the key is absent.
		/// </summary>
		[JsonProperty(PropertyName = "user_verified")]
		public bool UserVerified
		{ set; get; }
		[JsonProperty(PropertyName = "description")]
		public string Description
		{ set; get; }
	}
}
