/*
 * Holds one entry of a list response in the shape Json.NET reads it. Each property is tied to a
 * snake_case JSON key, and the nested "group" and "user" objects become their own DTO types. The
 * two timestamps go through TimestampDateTimeConverter. Counts and markers such as digg_count,
 * comment_count and delete stay strings.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Common.Utilities;
using Newtonsoft.Json;
using System;
using System.Windows.Input;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoDongtaiListItem
	{
		[JsonProperty(PropertyName = "action_desc")]
		public string ActionDesc
		{ set; get; }
		[JsonProperty(PropertyName = "cursor")]
		public string Cursor
		{ set; get; }
		[JsonProperty(PropertyName = "cell_type")]
		public string CellType
		{ set; get; }
		[JsonProperty(PropertyName = "delete")]
		public string Delete
		{ set; get; }
		[JsonProperty(PropertyName = "group")]
		public DtoDongtaiListGroupItem Group
		{ set; get; }
		[JsonProperty(PropertyName = "device_model")]
		public string DeviceModel
		{ set; get; }
		/// <summary>
		/// Kept as text, so a caller that needs a number must parse it. It is null when the key is
		/// missing.
		/// </summary>
		[JsonProperty(PropertyName = "digg_count")]
		public string DiggCount
		{ set; get; }
		[JsonProperty(PropertyName = "digg_limit")]
		public string DiggLimit
		{ set; get; }
		[JsonProperty(PropertyName = "content")]
		public string Content
		{ set; get; }
		[JsonProperty(PropertyName = "source_type")]
		public string SourceType
		{ set; get; }
		[JsonProperty(PropertyName = "comment_count")]
		public string CommentCount
		{ set; get; }
		/// <summary>
		/// CreateTime is a non-nullable DateTime. If "create_time" is absent, the converter never
		/// runs and the value stays default(DateTime).
		/// </summary>
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		[JsonProperty(PropertyName = "create_time")]
		public DateTime CreateTime
		{ set; get; }
		[JsonProperty(PropertyName = "flags")]
		public string Flags
		{ set; get; }
		/// <summary>
		/// ModifyTime has the same converter and the same default as CreateTime.
		/// </summary>
		[JsonConverter(typeof(TimestampDateTimeConverter))]
		[JsonProperty(PropertyName = "modify_time")]
		public DateTime ModifyTime
		{ set; get; }
		[JsonProperty(PropertyName = "device_type")]
		public string DeviceType
		{ set; get; }
		/// <summary>
		/// UserDigg is a string, not a bool, so callers compare it as text.
		/// </summary>
		[JsonProperty(PropertyName = "user_digg")]
		public string UserDigg
		{ set; get; }
		[JsonProperty(PropertyName = "type")]
		public string Type
		{ set; get; }
		[JsonProperty(PropertyName = "id")]
		public string Id
		{ set; get; }
		[JsonProperty(PropertyName = "user")]
		public DtoDongtaiListUserItem User
		{ set; get; }
	}
}
