/*
 * Holds settable values only and is the type of DtoAppLogConfig.header, so renaming a property
 * changes the key that is sent.
 */
using BrileRen.UAP.Toutiao.Models.Dto;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The device description sent with a registration; the names are the JSON keys.
	/// </summary>
	public class DtoAppHeader
	{
		public string access
		{ set; get; }
		/// <summary>
		/// The int properties go out as JSON numbers and the string ones as JSON strings. An unset
		/// string is null, so whether it is sent depends on the serializer's null handling.
		/// </summary>
		public int aid
		{ set; get; }
		public string app_version
		{ set; get; }
		public string appkey
		{ set; get; }
		public string carrier
		{ set; get; }
		public string channel
		{ set; get; }
		public string clientudid
		{ set; get; }
		public string device_model
		{ set; get; }
		public string display_density
		{ set; get; }
		public string display_name
		{ set; get; }
		public string language
		{ set; get; }
		public int manifest_version_code
		{ set; get; }
		public string openudid
		{ set; get; }
		public string os
		{ set; get; }
		public int os_api
		{ set; get; }
		public string os_version
		{ set; get; }
		public string package
		{ set; get; }
		public string release_build
		{ set; get; }
		public string resolution
		{ set; get; }
		public string rom
		{ set; get; }
		public int sdk_version
		{ set; get; }
		public string sig_hash
		{ set; get; }
		public int timezone
		{ set; get; }
		public string udid
		{ set; get; }
		public int update_version_code
		{ set; get; }
		public int version_code
		{ set; get; }
	}
}
