/*
 * Deserializes JSON into T with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

public static class JsonUtil
{
    public static T Deserialize<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }
}
