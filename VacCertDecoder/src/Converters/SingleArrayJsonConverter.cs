using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VacCertDecoder.Converters
{
    /// <summary>
    /// Reads the certificate's one-element event arrays (v, t, r) as their single element
    /// </summary>
    public class SingleArrayJsonConverter<T> : JsonConverter<T?> where T : class
    {
        public override T? ReadJson(JsonReader reader, Type objectType, T? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var array = JArray.Load(reader);
            return array.Count == 0 ? null : array[0].ToObject<T>(serializer);
        }

        public override void WriteJson(JsonWriter writer, T? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, new[] { value });
        }
    }
}
