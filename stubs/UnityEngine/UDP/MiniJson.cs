// Stand-in for the MiniJson decoders of Unity's UDP package (UnityEngine.UDP.Common) and of Unity IAP (UnityEngine.Purchasing): decoding hands on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.UDP.Common
{
    public class MiniJson
    {
        // Objects become Dictionary<string, object>, arrays List<object>, whole numbers long, other numbers double.
        public static object JsonDecode(string json)
        {
            return JsonValues.Decode(json);
        }
    }

    // The one decoder both MiniJson stand-ins use.
    internal static class JsonValues
    {
        internal static object Decode(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                    return Convert(doc.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dic[p.Name] = Convert(p.Value);
                    return dic;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(Convert(item));
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l)) return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
