/*
 * Lets Json.NET read DateTime and DateTime? properties from Unix timestamps in seconds, given as
 * numbers or numeric strings, and write them back as whole-second numbers.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace BrileRen.UAP.Common.Utilities
{
    /// <summary>
    /// Json中的时间戳（数字或数字字符串）与DateTime互转
    /// </summary>
    public class TimestampDateTimeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null or an empty string gives default(DateTime) for a plain DateTime and null
            // for a nullable one.
            if (reader.TokenType == JsonToken.Null || (reader.TokenType == JsonToken.String && string.IsNullOrEmpty((string)reader.Value)))
            {
                return objectType == typeof(DateTime) ? (object)default(DateTime) : null;
            }
            // The invariant culture makes "1.5" parse the same in every locale; 60 gives one
            // minute past the epoch.
            var timestamp = Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
            return DateTimeHelper.ConvertTimestampToDateTime(timestamp);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((DateTime)value).ConvertDateTimeToTimestamp());
        }
    }
}
