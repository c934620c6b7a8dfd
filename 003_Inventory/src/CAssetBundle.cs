/*
 * Lazily created registry of CSerializableScript objects keyed by asset name. GetGlobal hands out
 * one shared object per name, and Register copies loaded buffers into those objects. Callers keep
 * the same reference, so data registered later reaches code that asked earlier.
 */
using System.Collections.Generic;

/// <summary>
/// 共通データのバンドル(GlobalDataInbin など)の中身をパスで引く
/// 読み込み前に引いた物は空のまま返し、バンドルが読み込まれたときに中身が入る。
/// </summary>
public sealed class CAssetBundle
{
	private static CAssetBundle instance;

	private readonly Dictionary<string, CSerializableScript> globals = new Dictionary<string, CSerializableScript>();

	public static CAssetBundle Instance
	{
		get { return instance ?? (instance = new CAssetBundle()); }
	}

	/// <summary>
	/// パス(例 "CoinDatas/GlobalCoinDatas")のデータ。アセット名はパスの最後の部分。
	/// </summary>
	public CSerializableScript GetGlobal(string path)
	{
		// Only the part after the last slash is the key, so "A/X" and "B/X" share one entry. A
		// path without a slash is used whole.
		var name = path.Substring(path.LastIndexOf('/') + 1);
		CSerializableScript script;
		if (!globals.TryGetValue(name, out script))
		{
			script = new CSerializableScript { name = name };
			globals.Add(name, script);
		}
		return script;
	}

	/// <summary>
	/// バンドルの中の CSerializableScript を登録する(先に引かれた物には中身を写す)
	/// </summary>
	public void Register(UnityEngine.AssetBundle bundle)
	{
		foreach (var script in bundle.LoadAllAssets<CSerializableScript>())
		{
			// Registering a name again overwrites its existing buffer.
			GetGlobal(script.name).m_buffer = script.m_buffer;
		}
	}
}
