/*
 * Pairs an ErrorType and a success flag, optionally with a typed Result, like DtoResponseItem but
 * with no message text.
 */
namespace BrileRen.UAP.Common.Models
{
    using BrileRen.UAP.Common.Models.Dto;

    //remote api的反序列化对象
    public class ResponseItem<T>
    {
        public ErrorType ErrorType { get; set; }
        public bool IsSuccess { get; set; }
        public T Result { get; set; }

    }

    public class ResponseItem
    {
        public ErrorType ErrorType { get; set; }
        public bool IsSuccess { get; set; }
    }



}
