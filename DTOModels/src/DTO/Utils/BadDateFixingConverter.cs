/*
 * Reads DateTime and nullable DateTime JSON values leniently: native dates pass through, strings
 * are parsed, and one malformed seconds separator is repaired. Writing is left to the serializer's
 * default handling.
 */
using System;
using Newtonsoft.Json;

namespace DTO.Utils
{
    public class BadDateFixingConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value is DateTime)
                return (DateTime)reader.Value;

            string val = (string)reader.Value;
            DateTime result;
            if (DateTime.TryParse(val, out result))
                return result;

            // A colon at index 19, as in yyyy-MM-dd HH:mm:ss:fff, is replaced by a dot so the
            // fractional seconds parse.
            if (val != null && val.Length > 19 && val[19] == ':')
            {

                val = val.Substring(0, 19) + "." + val.Substring(20);
                if (DateTime.TryParse(val, out result))
                    return result;
            }

            // Null or unparseable text gives null for a nullable target and DateTime.MinValue
            // otherwise.
            if (objectType == typeof(DateTime?))
                return null;

            return DateTime.MinValue;
        }

        public override bool CanWrite { get { return false; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
