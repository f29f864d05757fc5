using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// A channel. It is also kept in the local channel files.
	/// </summary>
	public class DtoCategoryItem
	{
		[JsonProperty(PropertyName = "name")]
		public string Name
		{ set; get; }
		[JsonProperty(PropertyName = "category")]
		public string Category
		{ set; get; }
		[JsonProperty(PropertyName = "type")]
		public string Type
		{ set; get; }
	}
}
