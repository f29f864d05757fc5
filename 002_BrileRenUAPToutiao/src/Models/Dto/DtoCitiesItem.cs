using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// One group of city names.
	/// </summary>
	public class DtoCitiesItem
	{
		[JsonProperty(PropertyName = "cities")]
		public List<string> Cities
		{ set; get; }
	}
}
