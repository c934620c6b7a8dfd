/*
 * Loads the coin source table from a packed global asset and exposes it as CoinId and CoinSource
 * pairs through a singleton. It keeps the same order as the other loaders: Awake registers the
 * instance, a one-shot OnBeforeLoadLevel hook fires, then DoLoad runs after the shared bundle
 * task. Unlike them, it starts DoLoad with Unity's StartCoroutine rather than
 * StartBackgroundCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;


[RequireComponent(typeof(AssetBundleLoader))]
public class CoinSourceLoader : Loader
{
	public CoinSourceLoader()
	{
	}
	Dictionary<CoinId, CoinSource> sources;
	bool _loading;
	public override bool Loading
	{
		get { return _loading; }
	}
	public static CoinSourceLoader Instance
	{ get; private set; }

	void Awake()
	{
		if (Instance != null)
			throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}
	
	void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += this.startLoad;
	}

	void startLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= this.startLoad;
		this.StartCoroutine(this.DoLoad());
	}

	/// <summary>
	/// Returns the dictionary itself as a sequence, which is null until DoLoad has finished.
	/// </summary>
	public IEnumerable<KeyValuePair<CoinId, CoinSource>> Sources
	{
		get
		{
			return this.sources;
		}
	}

	IEnumerator DoLoad()
	{
		var task = AssetBundleLoader.Instance.RequestGlobalLoadTask(new AssetBundleName("GlobalDataInbin"));

		try
		{
			while( this._loading )
				yield return null;

			this._loading = true;
			yield return task;

			CSerializableScript cData = CAssetBundle.Instance.GetGlobal("CoinDatas/GlobalCoinDatas");
			var table = CoinSourceTable.Unpack(cData.m_buffer);
			// Keyed by coinId, so a repeated id makes ToDictionary throw and sources keeps its
			// previous value.
			this.sources = table.coinSources.ToDictionary(x => x.coinId,
				x => x);
			Debug.Log("<color=#AA44FF>" + "Finish Coins Load" + "</color>");
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this._loading = false;
		}
	}
}//end
