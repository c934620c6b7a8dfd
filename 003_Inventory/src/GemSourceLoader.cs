/*
 * Loads the gem source table from the gem asset bundle once, on the first level load, and exposes
 * it through Sources keyed by gem id. Awake registers the single instance and Start waits for
 * OnBeforeLoadLevel. StartLoad then starts DoLoad with the component's own StartCoroutine, and
 * Loading stays true until DoLoad's finally block runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CeDebug = CeDebugLogger;
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
internal sealed class GemSourceLoader : Loader
{
	private Dictionary<GemId, GemSource> sources;

	private bool _loading;

	public override bool Loading
	{
		get
		{
			return this._loading;
		}
	}

	public IEnumerable<KeyValuePair<GemId, GemSource>> Sources
	{
		get
		{
			// Returns the live dictionary, which is null until DoLoad completes.
			return this.sources;
		}
	}

	public static GemSourceLoader Instance { get; private set; }

	private void Awake()
	{
		if (GemSourceLoader.Instance != null)
		{
			throw new DuplicatedSingletonInstanceException();
		}
		GemSourceLoader.Instance = this;
	}

	private void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += this.StartLoad;
	}

	private void OnDestroy()
	{
		GemSourceLoader.Instance = null;
	}

	private void StartLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= new Action<string>(this.StartLoad);
		this._loading = true;
		base.StartCoroutine(this.DoLoad());
	}

	private IEnumerator DoLoad()
	{
		AssetBundleLoader assetBundleLoader = AssetBundleLoader.Instance;
		var task = assetBundleLoader.LoadGlobalAssetBundleAsync(ABN.ASSET_GEM);
		try
		{
			while (task.MoveNext())
			{
				yield return null;
			}
			CeDebug.Assert(task.Current.IsSucceeded);
			AssetBundle abr = task.Current.Result;
			var srcTable = abr.LoadAsset<CSerializableScript>("gem_source_table").ReturnWithAssetUnload(abr).Select((CSerializableScript bin) => GemSourceTable.Unpack(bin.m_buffer));
			// ToDictionary throws ArgumentException if two sources share a gemId; that skips the
			// Unload call but still reaches the finally block.
			this.sources = srcTable.Reading.gemSources.ToDictionary((GemSource source) => source.gem.gemId, (GemSource source) => source);
			abr.Unload(false);
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this._loading = false;
		}
	}
}
