/*
 * Loads per-class status values, currently the critical bonus, from a packed global asset and
 * serves them by class through a singleton. It follows the shared order: Awake registers the
 * instance, the first OnBeforeLoadLevel event starts DoLoad, and DoLoad fills the table after the
 * global bundle task. Find passes ClassStatusSrc.Empty as the fallback for classes missing from
 * the table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class ClassStatusSrc
{
	public ClassStatusSrc( t_ClassStatusSrcDataOne src )
	{
		this.Class = (e_Class)src.m_classType;
		CriticalBonus = src.m_criticalBonus;
	}
	/// <summary>
	/// Built from a default-constructed record, so its class and bonus are whatever that record's
	/// defaults are.
	/// </summary>
	public static readonly ClassStatusSrc Empty = new ClassStatusSrc( new t_ClassStatusSrcDataOne() );
	public e_Class Class			{ get; private set; }
	public double CriticalBonus 	{ get; private set; }

}//end class

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class ClassStatusLoader : Loader
{
	public ClassStatusLoader()
	{
	}
	Dictionary<ValueWrapper<e_Class>, ClassStatusSrc> table;
	bool loading;
	public override bool Loading
	{
		get { return loading; }
	}
	public static ClassStatusLoader Instance
	{ get; private set; }

	/// <summary>
	/// Logs a warning naming the class on a miss. A call made before DoLoad finishes reaches a null
	/// table.
	/// </summary>
	public ClassStatusSrc Find(e_Class eClass)
	{
		return table.GetOr( eClass, ClassStatusSrc.Empty, () =>
		{
			Debug.LogWarning("can't find ClassStatusSrc:" + eClass);
		});
	}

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
		MainSystem.Instance.OnBeforeLoadLevel += this.StartLoad;
	}

	void StartLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;
		this.StartBackgroundCoroutine(this.DoLoad());
	}

	IEnumerator DoLoad()
	{
		var task = AssetBundleLoader.Instance.RequestGlobalLoadTask(new AssetBundleName("GlobalDataInbin"));

		try
		{
			while( this.loading )
				yield return null;
			this.loading = true;

			yield return task;

			var cData = CAssetBundle.Instance.GetGlobal("Source/Global/ClassStatusSrcDatas/ClassStatusSrcDatas");

			var BinData = cData;
			var stdHead = t_ClassStatusSrcDataHeader.Unpack(BinData.m_buffer);
			// Keys are the raw class type cast to e_Class, and a repeated class makes ToDictionary
			// throw before the table is assigned.
			this.table = stdHead.m_aData.ToDictionary(x => ((e_Class)x.m_classType).AsReferenceType(), x => new ClassStatusSrc(x));
			
			Debug.Log("<color=#AA44FF>" + "Finish ClassStatus Load" + "</color>");
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this.loading = false;
		}
	}
}//end class
