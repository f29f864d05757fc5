/*
 * Maps a JSON object with "name" and "label" keys onto two strings.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoLabelItem
	{
		[JsonProperty(PropertyName = "name")]
		public string Name
		{ set; get; }
		[JsonProperty(PropertyName = "label")]
		public string Label
		{ set; get; }
	}
}
