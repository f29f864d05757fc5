/*
 * Maps a subscription list response. It has version, tip_new and refresh strings, plus a data
 * array of DtoMediaItem, the same element type DtoMediaListItem uses.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoSubscriptionMediaListItem
	{
		[JsonProperty(PropertyName = "version")]
		public string Version
		{ set; get; }
		[JsonProperty(PropertyName = "tip_new")]
		public string TipNew
		{ set; get; }
		[JsonProperty(PropertyName = "refresh")]
		public string Refresh
		{ set; get; }
		/// <summary>
		/// Null when the "data" key is missing.
		/// </summary>
		[JsonProperty(PropertyName = "data")]
		public List<DtoMediaItem> Data
		{ set; get; }
	}
}
