/*
 * Stores each setting under a name made of the header, an underscore and the key's string form.
 * Values are read as strings through ClientSavedData and written through Convert.ToString.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 端末に残す設定値(キーごとに ClientSavedData に "見出し_キー" で保存する)
/// </summary>
public static class SettingValueManager
{
	/// <summary>
	/// keys のうち保存されているものだけを parse して返す
	/// </summary>
	public static Dictionary<TKey, TValue> LoadWithoutNull<TKey, TValue>(TKey[] keys, Func<string, TValue> parse, string fileNameHeader)
	{
		var result = new Dictionary<TKey, TValue>();
		foreach (var key in keys)
		{
			var text = ClientSavedData.ReadString(KeyName(fileNameHeader, key));
			// A key with no saved text is left out of the result rather than given a default.
			if (text != null)
			{
				// If parse throws, the whole load stops.
				result[key] = parse(text);
			}
		}
		return result;
	}

	public static void Save<TKey, TValue>(Dictionary<TKey, TValue> values, string fileNameHeader)
	{
		foreach (var pair in values)
		{
			ClientSavedData.WriteString(KeyName(fileNameHeader, pair.Key), Convert.ToString(pair.Value));
		}
	}

	private static string KeyName<TKey>(string fileNameHeader, TKey key)
	{
		// Header "vol" and key 2 give "vol_2".
		return fileNameHeader + "_" + key;
	}
}
