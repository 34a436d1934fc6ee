/*
 * Turns a JSON object element into plain .NET values: a Dictionary for each object, a List<object>
 * for each array, and strings, numbers, booleans or null for leaves. JsonElementToObject walks the
 * properties and Process recurses into nested values, calling back into JsonElementToObject for
 * inner objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace CommonPkgs.Protocol.LG210ModbusCsv
{
    public static class JsonElementExtensions
    {
        public static Dictionary<string, object> JsonElementToObject(this JsonElement element)
        {
            var dict = new Dictionary<string, object>();

            foreach (var property in element.EnumerateObject())
            {
                dict[property.Name] = Process(property.Value);
            }
            return dict;
            
        }

        private static object Process(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    return element.JsonElementToObject();
                case JsonValueKind.Array:
                    return element.EnumerateArray().Select(Process).ToList();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    // Integers in the 64-bit range become long (5 gives 5L), other numbers such as
                    // 2.5 become double, and anything neither type accepts is kept as its raw JSON
                    // text.
                    if (element.TryGetInt64(out var intValue))
                        return intValue;
                    if (element.TryGetDouble(out var doubleValue))
                        return doubleValue;
                    return element.GetRawText();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Null:
                    return null;
                default:
                    return element.GetRawText();
            }
        }

    }
}
