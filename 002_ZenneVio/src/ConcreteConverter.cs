/*
 * A Newtonsoft.Json converter that reads any JSON value as the concrete type T and writes values
 * with the serializer's own handling. CanConvert accepts every type.
 */
using Newtonsoft.Json;

public class ConcreteConverter<T> : JsonConverter
{

    public override bool CanConvert(System.Type objectType) => true;

    public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
    {
        return serializer.Deserialize<T>(reader);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        serializer.Serialize(writer, value);
    }
}
