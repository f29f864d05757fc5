/*
 * Wraps a single "url" string and is the element type of DtoImageItem.UrlList.
 */
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoUrlItem
	{
		[JsonProperty(PropertyName = "url")]
		public string Url
		{ set; get; }
	}
}
