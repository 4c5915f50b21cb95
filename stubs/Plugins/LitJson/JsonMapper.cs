// Stand-in for LitJson's JsonMapper: parses JSON text into a JsonData (the parsing itself is Newtonsoft.Json's).
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return new JsonData(JToken.ReadFrom(reader));
            }
        }
    }
}
