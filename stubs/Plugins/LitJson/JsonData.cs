// Stand-in for LitJson's JsonData: a JSON value the game fills by key and writes out, or reads after JsonMapper parsed it.
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonData
    {
        internal JToken token;

        public JsonData() { }

        internal JsonData(JToken t) { token = t; }

        public static implicit operator JsonData(int v) { return new JsonData(new JValue(v)); }

        public static implicit operator JsonData(string v) { return new JsonData(new JValue(v)); }

        public JsonData this[string key]
        {
            get
            {
                JToken child = (token as JObject)?[key];
                if (child == null) throw new KeyNotFoundException(key);
                return new JsonData(child);
            }
            set
            {
                if (token == null) token = new JObject();
                ((JObject)token)[key] = value == null ? JValue.CreateNull() : value.token;
            }
        }

        // An array's item by position.
        public JsonData this[int index]
        {
            get { return new JsonData(((JArray)token)[index]); }
        }

        // How many items an array (or keys an object) holds.
        public int Count
        {
            get { return token is JContainer c ? c.Count : 0; }
        }

        public string ToJson()
        {
            return token == null ? "" : token.ToString(Formatting.None);
        }

        // A plain value gives its text (a string without quotes); an object or array gives its JSON.
        public override string ToString()
        {
            JValue v = token as JValue;
            if (v != null) return v.Value == null ? "" : System.Convert.ToString(v.Value, CultureInfo.InvariantCulture);
            return ToJson();
        }
    }
}
