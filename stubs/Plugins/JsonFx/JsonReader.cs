// Stand-in for JsonFx.Json's JsonReader: reads JSON text into an object of the given type (through Newtonsoft.Json).
namespace JsonFx.Json
{
    public class JsonReader
    {
        public static T Deserialize<T>(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }
    }
}
