/*
 * Models the response envelope. The base class reads only "message", and the generic subclass adds
 * a "data" payload typed by T, so one envelope shape serves every payload.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;

namespace BrileRen.UAP.Toutiao.Models.Dto
{
	public class DtoOriginalResponseItem
	{
		/// <summary>
		/// "success" when the call worked.
		/// </summary>
		[JsonProperty(PropertyName = "message")]
		public string Message
		{ set; get; }
	}

	/// <summary>
	/// Code that only needs to check Message can take the non-generic base type.
	/// </summary>
	public class DtoOriginalResponseItem<T> : DtoOriginalResponseItem
	{
		[JsonProperty(PropertyName = "data")]
		public T Data
		{ set; get; }
	}
}
