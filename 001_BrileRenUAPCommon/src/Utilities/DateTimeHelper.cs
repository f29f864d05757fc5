/*
 * Converts between DateTime and Unix timestamps in seconds. ConvertTimestampToDateTime returns
 * UTC. ConvertDateTimeToTimestamp first turns the time into UTC and drops fractions of a second.
 */
using System;

namespace BrileRen.UAP.Common.Utilities
{
    /// <summary>
    /// 时间戳（UTC纪元秒）与DateTime互转
    /// </summary>
    public static class DateTimeHelper
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long ConvertDateTimeToTimestamp(this DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        public static DateTime ConvertTimestampToDateTime(double timestamp)
        {
            return UnixEpoch.AddSeconds(timestamp);
        }
    }
}
