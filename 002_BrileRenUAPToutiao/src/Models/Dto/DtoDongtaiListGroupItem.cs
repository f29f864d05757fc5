/*
 * Maps the article fields inside an activity entry from their snake_case JSON keys. All four,
 * including group_id and item_type, are kept as strings, so no number parsing happens here.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The article an activity entry is about.
	/// </summary>
	public class DtoDongtaiListGroupItem
	{
		[JsonProperty(PropertyName = "group_id")]
		public string GroupId
		{ set; get; }
		[JsonProperty(PropertyName = "title")]
		public string Title
		{ set; get; }
		[JsonProperty(PropertyName = "item_type")]
		public string ItemType
		{ set; get; }
		[JsonProperty(PropertyName = "thumb_url")]
		public string ThumbUrl
		{ set; get; }
	}
}
