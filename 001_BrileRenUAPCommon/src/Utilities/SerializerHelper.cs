using Newtonsoft.Json;

namespace BrileRen.UAP.Common.Utilities
{
    /// <summary>
    /// Json序列化帮助类，基于Newtonsoft.Json
    /// </summary>
    public class SerializerHelper
    {
        private readonly JsonSerializerSettings settings;

        private SerializerHelper(JsonSerializerSettings settings)
        {
            this.settings = settings ?? new JsonSerializerSettings();
        }

        public static SerializerHelper Create(JsonSerializerSettings settings = null)
        {
            return new SerializerHelper(settings);
        }

        /// <summary>
        /// No reply (a failed call) or an empty one is not JSON: it throws like any other unparsable reply.
        /// </summary>
        public T FromJson<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                throw new JsonReaderException("Empty JSON content.");
            }
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public string ToJson<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj, settings);
        }
    }
}
