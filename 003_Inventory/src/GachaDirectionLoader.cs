/*
 * Loads gacha direction data from the gacha asset bundle once, on the first level load, and serves
 * picks from it by item grade. DirectionSrc copies one unpacked GachaDirection into a stage kind,
 * a box model and eleven per-grade lottery values. GachaDirectionLoader registers itself as the
 * single instance in Awake and subscribes in Start. On the first OnBeforeLoadLevel it runs DoLoad
 * as a background coroutine, which fills the list and then clears Loading. LotteryDirection and
 * List both read that list, so they need DoLoad to have finished.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using CeDebug = CeDebugLogger;
using SolteRex;
using Aiming.IteratorTasks;

public sealed class DirectionSrc
{
	/// <summary>
	/// Reads lotteryValue by fixed position, from index 0 for Common up to index 10 for
	/// GodRarePlus, so the array needs at least eleven entries or an IndexOutOfRangeException is
	/// thrown.
	/// </summary>
	public DirectionSrc( GachaDirection direction )
	{
		this.StageKind       = direction.stageKind;
		this.BoxModelId      = direction.boxModelId;
		
		this.LotteryCommon        = direction.lotteryValue[ 0 ];
		this.LotteryUnCommon      = direction.lotteryValue[ 1 ];
		this.LotteryUnCommonPlus  = direction.lotteryValue[ 2 ];
		this.LotteryRare          = direction.lotteryValue[ 3 ];
		this.LotteryRarePlus      = direction.lotteryValue[ 4 ];
		this.LotterySuperRare     = direction.lotteryValue[ 5 ];
		this.LotterySuperRarePlus = direction.lotteryValue[ 6 ];
		this.LotteryUltraRare     = direction.lotteryValue[ 7 ];
		this.LotteryUltraRarePlus = direction.lotteryValue[ 8 ];
		this.LotteryGodRare       = direction.lotteryValue[ 9 ];
		this.LotteryGodRarePlus   = direction.lotteryValue[ 10 ];
	}
	
	public byte    StageKind      { get; private set; }
	public CharShapeId BoxModelId     { get; private set; }
	
	public uint LotteryCommon        { get; private set; }
	public uint LotteryUnCommon      { get; private set; }
	public uint LotteryUnCommonPlus  { get; private set; }
	public uint LotteryRare          { get; private set; }
	public uint LotteryRarePlus      { get; private set; }
	public uint LotterySuperRare     { get; private set; }
	public uint LotterySuperRarePlus { get; private set; }
	public uint LotteryUltraRare     { get; private set; }
	public uint LotteryUltraRarePlus { get; private set; }
	public uint LotteryGodRare       { get; private set; }
	public uint LotteryGodRarePlus   { get; private set; }
}

[RequireComponent( typeof( AssetBundleLoader ) )]
public sealed class GachaDirectionLoader : Loader
{
	private List< DirectionSrc > list;
	
	public GachaDirectionLoader() : base()
	{}
	
	public override bool Loading { get { return loading; } }
	private bool loading = false;
	
	public static GachaDirectionLoader Instance { get; private set; }
	public DirectionSrc LotteryDirection( e_ItemGrade grade )
	{
		// Builds a selector for the requested grade. For example, Rare yields x => x.LotteryRare,
		// so each direction is weighed by its LotteryRare value. A grade outside the eleven listed
		// maps to a selector that returns 0 for every direction.
		var func =
			new Func<e_ItemGrade, Func<DirectionSrc, uint>>(
				gr =>
					gr switch
					{ 
						e_ItemGrade.Common           => x => x.LotteryCommon       , 
						e_ItemGrade.UnCommon         => x => x.LotteryUnCommon       , 
						e_ItemGrade.UnCommonPlus    => x => x.LotteryUnCommonPlus , 
						e_ItemGrade.Rare             => x => x.LotteryRare         , 
						e_ItemGrade.RarePlus        => x => x.LotteryRarePlus     , 
						e_ItemGrade.SuperRare       => x => x.LotterySuperRare    , 
						e_ItemGrade.SuperRarePlus  => x => x.LotterySuperRarePlus, 
						e_ItemGrade.UltraRare       => x => x.LotteryUltraRare    , 
						e_ItemGrade.UltraRarePlus  => x => x.LotteryUltraRarePlus, 
						e_ItemGrade.GodRare         => x => x.LotteryGodRare      , 
						e_ItemGrade.GodRarePlus    => x => x.LotteryGodRarePlus  , 
						_ => x => 0
					}
				);
		var func2 = func( grade );
		
		// Dist.LotteryOrDefault receives the whole list with that selector and makes the pick;
		// list stays null until DoLoad has run.
		return Dist.LotteryOrDefault( list, func2 );
	}
	public ReadOnlyCollection< DirectionSrc > List { get { return list.AsReadOnly(); } }
	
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
		// Unsubscribing first means the load runs only on the first level load and not on later
		// ones.
		MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
		loading = true;
		this.StartBackgroundCoroutine( DoLoad() );
	}
	
	private IEnumerator DoLoad()
	{
		var assetBundleLoader = AssetBundleLoader.Instance;
		var task = assetBundleLoader.LoadGlobalAssetBundleAsync( ABN.ASSET_GACHA );
		try
		{
			while( task.MoveNext() )
				yield return null;
			CeDebug.Assert( task.Current.IsSucceeded );
			
			var abr = task.Current.Result;
			var header = abr.LoadAsset< CSerializableScript >( "gacha_direction_header" ).ReturnWithAssetUnload( abr );
			var header2 = header.Select( bin => t_GachaDirectionHeader.Unpack( bin.m_buffer ) );
			
			list = new List< DirectionSrc >();
			
			// The header holds every direction, in file order.
			list.AddRange( header2.Reading.directions.Select( x => new DirectionSrc( x ) ) );
			// Unload(false) releases the bundle but keeps the objects already loaded from it; the
			// data needed later already lives in the DirectionSrc copies.
			abr.Unload( unloadAllLoadedObjects:false );
		}
		finally
		{
			// Sits in finally so the global load task is left and Loading drops to false even if a
			// step inside the try throws.
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
