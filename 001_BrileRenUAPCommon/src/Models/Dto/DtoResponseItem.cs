/*
 * Wraps a remote call's outcome as a success flag and message; the generic subclass adds the typed
 * Item.
 */
namespace BrileRen.UAP.Common.Models.Dto
{
    public class DtoResponseItem
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Defaults to failure with an empty message, so an unfilled response reads as
        /// unsuccessful.
        /// </summary>
        public DtoResponseItem()
        {
            this.IsSuccess = false;
            this.Message = string.Empty;
        }

        public DtoResponseItem(bool isSuccess, string message)
        {
            this.IsSuccess = isSuccess;
            this.Message = message;
        }
    }

    public class DtoResponseItem<T> : DtoResponseItem
    {
        public T Item { get; set; }
    }





}
