using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	/// <summary>
	/// The reply to an article action (digg, bury, repin, unrepin, dislike).
	/// </summary>
	public class DtoActionResultItem : DtoOriginalResponseItem
	{
	}
}
