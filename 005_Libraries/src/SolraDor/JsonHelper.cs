using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolraDor
{
    /// <summary>
    /// JSON text to and from plain values: objects are Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;,
    /// numbers long or double, and strings, booleans and null as themselves.
    /// </summary>
    public static class JsonHelper
    {
        public static Dictionary<string, object> Deserialize(string _json)
        {
            // The top level must be an object; JObject.Parse throws otherwise.
            return (Dictionary<string, object>)ToValue(JObject.Parse(_json));
        }

        public static string Serialize(object _value)
        {
            // Uses the default Json.NET settings.
            return JsonConvert.SerializeObject(_value);
        }

        private static object ToValue(JToken _token)
        {
            switch (_token.Type)
            {
                case JTokenType.Object:
                    return ((JObject)_token).Properties().ToDictionary(_p => _p.Name, _p => ToValue(_p.Value));
                case JTokenType.Array:
                    return _token.Select(ToValue).ToList();
                default:
                    // With default settings, strings that look like dates come back as DateTime.
                    return ((JValue)_token).Value;
            }
        }
    }
}
