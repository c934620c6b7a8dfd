/*
 * Reads the BeginMessage text resource once into a static key-to-message table and serves lookups
 * through a lazily created single instance. Each non-empty line is trimmed, its literal
 * backslash-n sequences become real newlines, and it is split at the first '=' into key and
 * message.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class BeginMessageDataLoader
{
	private BeginMessageDataLoader() 
    {
        var asset = Resources.Load("BeginMessage") as TextAsset;

        if (asset != null)
        {
            var lines = asset.text.Split('\n');

             _messages = lines.Select(s => s.Trim()).Where(s => s != string.Empty).Select(s => s.Replace("\\n", "\n")).Select(s => s.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => a[1]);
        }
    }

    private static Dictionary<string, string> _messages = new Dictionary<string, string>();

	private static BeginMessageDataLoader instance = null;

    /// <summary>
    /// インスタンスの取得
    /// </summary>
    public static BeginMessageDataLoader Instance
    {
        get
        {
			// The first access runs the constructor, which is when the resource is read.
			if (instance == null) instance = new BeginMessageDataLoader();
            
			return instance;
        }
    }
    
    #region public members
    
    public string Keyword { get; private set; }

    public string GetMessage(string keyword)
    {
        // Stored before the lookup so ErrorMessage, which GetOrDefault is given, can name the
        // missing key.
        Keyword = keyword;
        
        var message = _messages.GetOrDefault(keyword, ErrorMessage);
        
        return message;
    }
    
    private void ErrorMessage()
    {
        Debug.LogError(string.Format("Keyword:{0} is NotDefined.", Keyword));
    }

    #endregion
}
