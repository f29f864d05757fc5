/*
 * Three error kinds; None is the first member, value zero.
 */
namespace BrileRen.UAP.Common.Models.Dto
{
    public enum ErrorType
    {
        None,
        NetworkError,
        ServerError,
    }
}
