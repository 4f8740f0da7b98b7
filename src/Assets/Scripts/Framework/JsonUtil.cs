using System.Text.Json;

public static class JsonUtil
{
	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	public static T Deserialize<T>(string json)
	{
		return JsonSerializer.Deserialize<T>(json, options);
	}
}
