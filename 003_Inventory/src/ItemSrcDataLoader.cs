/*
 * Loads every item source record from the item_data bundle on the first level-load event and keeps
 * them keyed by ItemSrcId. Find and Table read that dictionary, which stays null until doLoad
 * completes.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using System.Collections.Generic;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class ItemSrcDataLoader : Loader
{
	Dictionary<ItemSrcId, ItemSrc> table;
	bool loading;

	public override bool Loading
	{
		get
		{
			return loading;
		}
	}

	public static ItemSrcDataLoader Instance { get; private set; }


	public ItemSrc Find(ItemSrcId id)
	{
		if (!table.ContainsKey(id))
		{
			// Id 0 is looked up quietly, without a warning; any other missing id is logged. Both
			// return null.
			if (id.Value != 0)
				Debug.LogWarning ("can't find ItemSrc:" + id);
			return null;
		}
		else
		{
			return table[id];
		}
	}


	void Awake()
	{
		if (Instance)
			throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}
	
	void OnDestroy()
	{
		// Clears the singleton only if it still points to this object.
		if(Instance == this)
			Instance = null;
	}

	void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += startLoad;
	}

	void startLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
		StartCoroutine(doLoad());
	}

	public Dictionary<ItemSrcId, ItemSrc> Table
	{
		get
		{
			return table;
		}
		private set
		{
			table = value;
		}
	}

	IEnumerator doLoad()
	{
		try
		{
			yield return AssetBundleLoader.Instance.EnterGlobalLoadTask();
			loading = true;
			
			Task<AssetBundle> loadTask = AssetBundleLoader.Instance.LoadAssetBundle("item_data");
			
			yield return loadTask.Wait();
			
			// A failed bundle load is rethrown here, before anything is unpacked. The finally
			// block still releases the global task.
			if(null != loadTask.Error)
			{
				throw loadTask.Error;
			}
			
			t_ItemSrcDataHeader header = t_ItemSrcDataHeader.Unpack(((CSerializableScript)loadTask.Result.mainAsset).m_buffer);

			// A duplicate m_id makes ToDictionary throw, and the table is left unset.
			table = header.m_aISD.ToDictionary(x => x.m_id, x => new ItemSrc(x));
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
