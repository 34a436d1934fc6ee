/*
 * Lets System.Text.Json write values declared as object by their runtime type: int, long and
 * string are written directly, and any other value is serialized again as its own runtime type
 * with the same options. Reading is not supported and throws, so these options serve serialization
 * only.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CommonPkgs.Protocol.LG210ModbusCsv
{
    public class ObjectToInferredTypesConverter : JsonConverter<object>
    {
        public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        {
            if (value is int intValue)
            {
                writer.WriteNumberValue(intValue);
                return;
            }

            if (value is long longValue)
            {
                writer.WriteNumberValue(longValue);
                return;
            }

            if (value is string stringValue)
            {
                writer.WriteStringValue(stringValue);
                return;
            }

            JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
