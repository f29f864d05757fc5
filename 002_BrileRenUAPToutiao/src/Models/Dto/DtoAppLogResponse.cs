using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The reply to an app log; nothing in it is read.
	/// </summary>
	public class DtoAppLogResponse
	{
		[JsonProperty(PropertyName = "magic_tag")]
		public string MagicTag
		{ set; get; }
		[JsonProperty(PropertyName = "message")]
		public string Message
		{ set; get; }
	}
}
