/*
 * Loads guide settings from the menu asset bundle on the first level load and answers lookups by
 * guide kind. Each unpacked t_GuideData becomes a GuideDataSrc that holds kind, priority and
 * priority group as typed values. These are stored in a dictionary keyed by the kind wrapped in
 * ValueWrapper. The instance, subscription and Loading steps follow the same order as the other
 * loaders: Awake registers, Start subscribes, and StartLoad unsubscribes and starts DoLoad.
 */
using System.Collections;
using System.Collections.Generic;
using CeDebug = CeDebugLogger;
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;
using System.Linq;

public sealed class GuideDataSrc
{
	/// <summary>
	/// Fallback that Find hands back when a kind is missing, built from a default t_GuideData.
	/// </summary>
	public static readonly GuideDataSrc Empty = new GuideDataSrc( new t_GuideData() );
	
	public GuideDataSrc( t_GuideData src )
	{
		this.kind     = ( e_GuideKind          )src.kind;
		this.priority = ( int )                src.priority;
		this.group    = ( e_GuidePriorityGroup )src.group;
	}
	
	public e_GuideKind          kind     { get; private set; }
	public int                  priority { get; private set; }
	public e_GuidePriorityGroup group    { get; private set; }
}

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class GuideDataLoader : Loader
{
	private Dictionary< ValueWrapper< e_GuideKind >, GuideDataSrc > table;
	
	public GuideDataLoader() : base()
	{}
	
	public override bool Loading { get { return loading; } }
	private bool loading = false;
	
	public static GuideDataLoader Instance { get; private set; }

	/// <summary>
	/// Find builds its key by casting kind to ValueWrapper, while DoLoad builds keys with
	/// AsReferenceType. A miss yields Empty and logs a warning that names the kind.
	/// </summary>
	public GuideDataSrc Find( e_GuideKind kind ) =>
		table.GetOr( ( ValueWrapper< e_GuideKind > )kind, GuideDataSrc.Empty, ()=>Debug.LogWarning( "can't find GuideDataSrc:" + kind ) );
	
	private void Awake()
	{
		if( Instance != null )
			throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}
	
	private void OnDestroy()
	{
		Instance = null;
	}
	
	private void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
	}
	
	private void StartLoad( string a )
	{
		MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
		loading = true;
		this.StartBackgroundCoroutine( DoLoad() );
	}
	
	private IEnumerator DoLoad()
	{
		var assetBundleLoader = AssetBundleLoader.Instance;
		var task = assetBundleLoader.LoadGlobalAssetBundleAsync( ABN.ASSET_MENU );
		try
		{
			while( task.MoveNext() )
				yield return null;
			CeDebug.Assert( task.Current.IsSucceeded );
			
			var abr = task.Current.Result;
			var src = abr.LoadAsset< CSerializableScript >( "guide_data_table" ).ReturnWithAssetUnload( abr );
			
			var list = src.Select( x => t_GuideDataList.Unpack( x.m_buffer ) ).Select( x => x.data );
			// A kind that appears twice in the table makes ToDictionary throw.
			table = list.Reading.ToDictionary( x=>( ( e_GuideKind )x.kind ).AsReferenceType(), x=>new GuideDataSrc(x) );
			
			abr.Unload( unloadAllLoadedObjects:false );
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
