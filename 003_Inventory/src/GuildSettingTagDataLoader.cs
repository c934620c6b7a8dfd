/*
 * Loads guild setting tags from the guild asset bundle on the first level load and indexes them by
 * message id. Each tag pairs a message id with a setting kind, and the table maps every message id
 * to its GuildSettingTagDataSrc. One Find overload looks up a single tag by message id. The other
 * scans the whole table and collects every message id whose kind matches. Both read table, which
 * only DoLoad assigns, so they need loading to have finished.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CeDebug = CeDebugLogger;
using SolteRex;
using Aiming.IteratorTasks;

public sealed class GuildSettingTagDataSrc
{
	/// <summary>
	/// Fallback for unknown message ids; its messageid is set explicitly to an empty string.
	/// </summary>
	public static readonly GuildSettingTagDataSrc Empty =
		new GuildSettingTagDataSrc(
			new t_GuildSettingTagData(){ messageid=string.Empty }
	);
	
	public GuildSettingTagDataSrc( t_GuildSettingTagData src )
	{
		this.kind      = ( e_GuildSettingKind )src.kind;
		this.messageid = ( string )            src.messageid;
	}
	
	public e_GuildSettingKind kind      { get; private set; }
	public string             messageid { get; private set; }
}

[RequireComponent( typeof( AssetBundleLoader ) )]
public sealed class GuildSettingTagDataLoader : Loader
{
	private Dictionary< string, GuildSettingTagDataSrc > table;
	
	public GuildSettingTagDataLoader() : base()
	{}
	
	public override bool Loading { get { return loading; } }
	private bool loading = false;
	
	public static GuildSettingTagDataLoader Instance { get; private set; }

	public GuildSettingTagDataSrc Find( string messageid ) =>
		table.GetOr( messageid, GuildSettingTagDataSrc.Empty, ()=>Debug.LogWarning( "can't find GuildSettingTagDataSrc:" + messageid ) );
	
	/// <summary>
	/// Walks every entry, so the cost grows with the table size. It returns an empty list when no
	/// tag has the given kind, and several ids when several tags share it.
	/// </summary>
	public List< string > Find( e_GuildSettingKind kind )
	{
		var list = new List< string >();
		foreach( var pair in table )
		if( pair.Value.kind == kind )
			list.Add( pair.Key );
		return list;
	}
	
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
		var task = assetBundleLoader.LoadGlobalAssetBundleAsync( ABN.ASSET_GUILD );
		try
		{
			while( task.MoveNext() )
				yield return null;
			CeDebug.Assert( task.Current.IsSucceeded );
			
			var abr  = task.Current.Result;
			var bin  = abr.LoadAsset< CSerializableScript >( "guild_setting_tag_data_list" ).ReturnWithAssetUnload( abr );
			var list = bin.Select( x => t_GuildSettingTagDataList.Unpack( x.m_buffer ) ).Select( x => x.data );
			// Message ids are the keys, so a repeated id makes ToDictionary throw before Unload
			// runs.
			table    = list.Reading.ToDictionary( x=>x.messageid, x=>new GuildSettingTagDataSrc(x) );
			
			abr.Unload( unloadAllLoadedObjects:false );
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
