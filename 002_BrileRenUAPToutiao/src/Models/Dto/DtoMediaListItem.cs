/*
 * Groups media entries under an id and a name. The "list" array is deserialized into DtoMediaItem
 * objects.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoMediaListItem
	{
		[JsonProperty(PropertyName = "id")]
		public string Id
		{ set; get; }
		[JsonProperty(PropertyName = "name")]
		public string Name
		{ set; get; }
		/// <summary>
		/// Null when "list" is absent, so check it before iterating.
		/// </summary>
		[JsonProperty(PropertyName = "list")]
		public List<DtoMediaItem> List
		{ set; get; }
	}
}
