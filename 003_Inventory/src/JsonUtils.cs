using LitJson;

/// <summary>
/// JSON のテキストから型を作る(公開フィールドを名前で埋める)
/// </summary>
public static class JsonUtils
{
	public static T FromJson<T>(string json)
	{
		return JsonMapper.ToObject<T>(json);
	}
}
