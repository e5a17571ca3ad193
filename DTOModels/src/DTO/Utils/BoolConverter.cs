/*
 * Maps bool to JSON numbers: true is written as 1 and false as 0.
 */
using System;
using Newtonsoft.Json;

namespace DTO.Utils
{
    public class BoolConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((bool)value)? 1 : 0);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only a value whose text is exactly 1 gives true, so 0, "yes" or a JSON true all read
            // as false.
            return reader.Value.ToString() == "1" ? true : false;
        }

        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(bool));
        }
    }
}
