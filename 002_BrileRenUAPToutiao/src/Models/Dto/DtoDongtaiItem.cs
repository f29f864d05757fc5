using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// One page of the activity feed, with the cursor of the next page.
	/// </summary>
	public class DtoDongtaiItem
	{
		[JsonProperty(PropertyName = "data")]
		public List<DtoDongtaiListItem> Data
		{ set; get; }
		[JsonProperty(PropertyName = "max_cursor")]
		public string MaxCursor
		{ set; get; }
	}
}
