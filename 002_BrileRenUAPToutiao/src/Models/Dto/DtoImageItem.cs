/*
 * Describes an image: its main url, a width and height kept as strings, and a url_list array whose
 * entries are each wrapped in DtoUrlItem.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoImageItem
	{
		[JsonProperty(PropertyName = "url")]
		public string Url
		{ set; get; }
		[JsonProperty(PropertyName = "width")]
		public string Width
		{ set; get; }
		[JsonProperty(PropertyName = "height")]
		public string Height
		{ set; get; }
		/// <summary>
		/// Null, not empty, when "url_list" is absent.
		/// </summary>
		[JsonProperty(PropertyName = "url_list")]
		public List<DtoUrlItem> UrlList
		{ set; get; }
	}
}
