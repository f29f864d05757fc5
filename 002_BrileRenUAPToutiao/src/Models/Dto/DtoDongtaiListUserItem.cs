/*
 * Holds the author object nested under "user" in DtoDongtaiListItem. UserVerified is the one bool
 * here, so a missing key leaves it false rather than null.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoDongtaiListUserItem
	{
		[JsonProperty(PropertyName = "user_id")]
		public string UserId
		{ set; get; }
		[JsonProperty(PropertyName = "screen_name")]
		public string ScreenName
		{ set; get; }
		[JsonProperty(PropertyName = "is_friend")]
		public string IsFriend
		{ set; get; }
		[JsonProperty(PropertyName = "avatar_url")]
		public string AvatarUrl
		{ set; get; }
		[JsonProperty(PropertyName = "user_verified")]
		public bool UserVerified
		{ set; get; }
		[JsonProperty(PropertyName = "description")]
		public string Description
		{ set; get; }
	}
}
