using BrileRen.UAP.Toutiao.Models.Dto;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The device registration body; the names are the JSON keys.
	/// </summary>
	public class DtoAppLogConfig
	{
		public string magic_tag
		{ set; get; }
		public DtoAppHeader header
		{ set; get; }
	}
}
