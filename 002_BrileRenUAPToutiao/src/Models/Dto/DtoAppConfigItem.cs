using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The device registration reply: the ids the service gave this device.
	/// </summary>
	public class DtoAppConfigItem
	{
		[JsonProperty(PropertyName = "device_id")]
		public string DeveiceId
		{ set; get; }
		[JsonProperty(PropertyName = "install_id")]
		public string InstallId
		{ set; get; }
	}
}
