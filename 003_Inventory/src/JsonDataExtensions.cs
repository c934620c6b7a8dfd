using LitJson;

/// <summary>
/// Reads one key of a JSON object. Anything that is not an object has no keys.
/// </summary>
public static class JsonDataExtensions
{
    public static bool TryGetValue(this JsonData jsonData, string key, out JsonData value)
    {
        value = null;
        if (jsonData == null || jsonData.IsObject == false || jsonData.ContainsKey(key) == false)
        {
            return false;
        }
        value = jsonData[key];
        return true;
    }
}
