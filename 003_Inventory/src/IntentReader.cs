/*
 * Parses the query of a URI stored under the "ExecParameter" PlayerPrefs key into unescaped
 * name/value pairs, then deletes the key so a later reader finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// URLに渡されたパラメータを保持
/// 外部アプリから呼ばれ、起動したアプリケーションに渡されたパラメータを保持する
/// </summary>
public sealed class IntentReader
{
    public Dictionary<string, string> Parameters { get; private set; }

    public IntentReader()
    {
        try
        {
            Parameters = new Uri(PlayerPrefs.GetString("ExecParameter")).Query
                .Substring(1).Split("&".ToArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split("=".ToArray(), 2))
                .ToDictionary(s => Uri.UnescapeDataString(s[0]),
                    s => s.Length >= 2 ? Uri.UnescapeDataString(s[1]) : string.Empty);

            foreach (var pair in Parameters)
            {
                Debug.Log(pair.Key + ":" + pair.Value);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
            //そもそもなにもないとき
            Parameters = new Dictionary<string, string>();
        }

        // The key is deleted even when parsing failed.
        PlayerPrefs.DeleteKey("ExecParameter");
    }
}
