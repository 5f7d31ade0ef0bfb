using System;
using VacCertDecoder.Models;
using Newtonsoft.Json;

namespace VacCertDecoder.Converters
{
    /// <summary>
    /// Reads a value set code as its entry in the value set of the given type
    /// </summary>
    public class ValueSetJsonConverter : JsonConverter<ValueSet>
    {
        private readonly ValueSetType _type;

        public ValueSetJsonConverter(ValueSetType type)
        {
            _type = type;
        }

        public override ValueSet ReadJson(JsonReader reader, Type objectType, ValueSet? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            return ValueCollection.GetValueSet(_type, (string)reader.Value!);
        }

        public override void WriteJson(JsonWriter writer, ValueSet? value, JsonSerializer serializer)
        {
            writer.WriteValue(value?.Id);
        }
    }
}
