// Stand-in for JsonFx.Json's JsonWriter: writes an object's public fields and properties as JSON text (through Newtonsoft.Json).
namespace JsonFx.Json
{
    public class JsonWriter
    {
        public static string Serialize(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }
    }
}
