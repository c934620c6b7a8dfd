/*
 * Loads camera shake and zoom parameters from a packed global asset into two dictionaries keyed by
 * MulId, and exposes them through a scene-wide singleton. Awake registers the single instance, and
 * Start hooks the first OnBeforeLoadLevel event. That handler unhooks itself and starts DoLoad as
 * a background coroutine. DoLoad waits for the shared global bundle task, unpacks the binary, and
 * wraps each raw record in a read-only CameraShakeEffectData or CameraZoomEffectData. ShakeData
 * and ZoomData stay null until that finishes, and Loading reports true while DoLoad holds its
 * flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// Read-only view of one raw shake record, where the six per-axis fields become the Min and Max
/// vectors, so Min.x comes from m_MinX, Max.z from m_MaxZ and so on.
/// </summary>
public sealed class CameraShakeEffectData
{
	public CameraShakeEffectData( t_CameraShakeEffectData Data )
	{
		this.ID = new MulId( Data.m_ID );
		Time = Data.m_Time;
		Min = new Vector3( Data.m_MinX, Data.m_MinY, Data.m_MinZ );
		Max = new Vector3( Data.m_MaxX, Data.m_MaxY, Data.m_MaxZ );
		AttenuationTime = Data.m_AttenuationTime;
		AttenuationRate = Data.m_AttenuationRate;
	}

	public MulId ID				{ get; private set; }
	public float Time			{ get; private set; }
	public Vector3 Min			{ get; private set; }
	public Vector3 Max			{ get; private set; }
	public float AttenuationTime{ get; private set; }
	public float AttenuationRate{ get; private set; }
}//end class

/// <summary>
/// Read-only view of one raw zoom record, whose ID also becomes the key in ZoomData.
/// </summary>
public sealed class CameraZoomEffectData
{
	public CameraZoomEffectData( t_CameraZoomEffectData Data )
	{
		this.ID = new MulId( Data.m_ID );
		this.ZoomTime  = Data.m_ZoomTime;
		this.Distance  = Data.m_Distance;
		this.StopTime  = Data.m_StopTime;
		this.ReturnTime = Data.m_ReturnTime;
		ReturnRate  = Data.m_ReturnRate;
	}

	public MulId ID			{ get; private set; }
	public float ZoomTime	{ get; private set; }
	public float Distance	{ get; private set; }
	public float StopTime	{ get; private set; }
	public float ReturnTime	{ get; private set; }
	public float ReturnRate		{ get; private set; }
}//end class

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class CameraEffectLoader : Loader
{
	public CameraEffectLoader()
	{
	}
	bool loading;
	public override bool Loading
	{
		get { return loading; }
	}
	public static CameraEffectLoader Instance
	{ get; private set; }

	/// <summary>
	/// Throws when a second loader wakes while the first is still registered; OnDestroy clears
	/// Instance so that a later replacement can register.
	/// </summary>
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

	/// <summary>
	/// Unhooks itself before starting the load, so only the first level load after Start triggers
	/// DoLoad on this component.
	/// </summary>
	void StartLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;
		this.StartBackgroundCoroutine(this.DoLoad());
	}

	public Dictionary<MulId, CameraShakeEffectData> ShakeData
		{ get; private set; }
	public Dictionary<MulId, CameraZoomEffectData> ZoomData
		{ get; private set; }

	IEnumerator DoLoad()
	{
		var task = AssetBundleLoader.Instance.RequestGlobalLoadTask(new AssetBundleName("GlobalDataInbin"));

		try
		{
			// Waits one frame at a time while another DoLoad on this component holds the flag. The
			// bundle task was already requested above, and the finally below pairs that request
			// with LeaveGlobalLoadTask once the body completes or throws.
			while( this.loading )
				yield return null;
			this.loading = true;

			yield return task;
			yield return null;
			// The global asset is fetched after the bundle task is awaited.
			var dataList = new [] { CAssetBundle.Instance.GetGlobal("Source/Global/CameraEffectDatas/DungeonDocking") };
			// The array has one entry, so the loop runs once; with more entries each pass would
			// replace both dictionaries rather than add to them. ToDictionary throws on a repeated
			// ID, which skips the assignment and leaves the earlier table in place.
			foreach( var bin in dataList )
			{
				var manager = t_CameraEffectDatas.Unpack( bin.m_buffer );
				this.ShakeData = manager.m_aCameraShakeEffectDatas
					.Select( d => new CameraShakeEffectData( d ) ).ToDictionary( d => d.ID, d => d );
				this.ZoomData = manager.m_aCameraZoomEffectDatas
					.Select( d => new CameraZoomEffectData( d ) ).ToDictionary( d => d.ID, d => d );
			}
			Debug.Log("<color=#AA44FF>" + "Finish CameraEffect Load" + "</color>");
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this.loading = false;
		}
	}
}//end class
