/*
 * Maps a category list response: a "version" string next to a "data" array read into
 * DtoCategoryItem objects. It has no "message" field.
 */
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoResponseCategoryList
	{
		[JsonProperty(PropertyName = "version")]
		public string Version
		{ set; get; }
		[JsonProperty(PropertyName = "data")]
		public List<DtoCategoryItem> Data
		{ set; get; }
	}
}
