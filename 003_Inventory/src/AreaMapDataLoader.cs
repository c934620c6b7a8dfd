/*
 * Loads area, map, dungeon, dungeon-group and dungeon-schedule tables once from a config fetched
 * through AssetBundleLoader, and keeps them in lookup collections on a scene singleton. Start
 * hooks MainSystem's before-level-load event. The first time that event fires, StartLoad unhooks
 * itself and runs DoLoad as a background coroutine, and Loading reports true meanwhile. DoLoad
 * chains each area's maps into order, joins them to world entries and fills the collections.
 * IsSittingDungeon then reads DungeonSchedule to find an active entry for a group.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class AreaMapDataLoader : Loader
{
    private bool loading;

    public override bool Loading
    {
        get { return loading; }
    }

    public static AreaMapDataLoader Instance { get; private set; }

    void Awake()
    {
        // A second instance in the scene throws instead of replacing the first.
        if (Instance != null)
            throw new DuplicatedSingletonInstanceException();

        Instance = this;

        // Dungeons is created here, before any loading, and DoLoad adds into it, so a repeated
        // dungeon id throws from Dictionary.Add.
        this.Dungeons = new Dictionary<DungeonId, DungeonInfoSrcData>();
    }

    void OnDestroy()
    {
        AreaMapDataLoader.Instance = null;
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string levelName)
    {
        // Unsubscribing first means only the first level load starts the data load.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;

        this.loading = true;
        this.StartBackgroundCoroutine(DoLoad());
    }

    public IDictionary<MulId, AreaInfoSrcData> Areas { get; private set; }
    public IDictionary<MapId, MapInfoSrcData> Maps { get; private set; }
    public IDictionary<DungeonId, DungeonInfoSrcData> Dungeons { get; private set; }
    public IDictionary<DungeonGroupId, DungeonGroupInfoSrcData> DungeonGroups { get; private set; }
    public List<DungeonScheduleInfoSrcData> DungeonSchedule { get; private set; }

    IEnumerator DoLoad()
    {
        try
        {
            var areaMapDataConfig = AssetBundleLoader.Instance.LoadAreaMapDataCli();
            yield return areaMapDataConfig;

            var areaMapDataConfigValue = areaMapDataConfig.Value;

            var mapList = new List<MapInfoSrcData>();

            foreach (var m in new SolteRex.t_MapInfoConfigDataCli().register_datas(areaMapDataConfigValue).Select(m => new MapInfoSrcData(m)))
                mapList.Add(m);

            var mapsGrouped = mapList.GroupBy(m => m.ParentAreaId).Select(mapsInArea =>
                {
                    var maps = mapsInArea.ToDictionary(m => m.Id);
                    var mapIdsRefed = mapsInArea.Select(m => m.NextMapId);
                    var mapsSorted = new List<MapInfoSrcData>();
                    // The head of an area is the map whose id no other map in that area names as
                    // NextMapId, and First throws if every map is referenced. Following NextMapId
                    // until the zero id gives the play order: A→B, B→C, C→0 yields A, B, C.
                    var currMapId = mapsInArea.Select(m => m.Id).Except(mapIdsRefed).First();
                    while (currMapId.Value != MulId.Zero.Value)
                    {
                        mapsSorted.Add(maps[currMapId]);
                        currMapId = maps[currMapId].NextMapId;
                    }
                    return Tuple.Create(mapsInArea.Key, mapsSorted);
                }).ToDictionary(x => x.Item1, x => x.Item2);

            var worldMapDataSource = areaMapDataConfigValue.worlds;

            this.Areas = worldMapDataSource.Select(x =>
                {
                    // A world with no maps gets null here, and the Where below drops it.
                    return new { a = x, m = mapsGrouped.GetOrDefault(new MulId(x.id)) };
                })
            .Where(x => x.m != null)
            .Select(x => new AreaInfoSrcData(x.a, x.m))
            .ToDictionary(x => x.Id);

            // Appends every area's sorted list into the first list and keys the result by map id;
            // ToDictionary throws on a repeated id.
            this.Maps = mapsGrouped.Select(x => x.Value).Aggregate((x, y) =>
            {
                x.AddRange(y);
                return x;
            }).ToDictionary(x => x.Id);

            var dungeonDataSource = areaMapDataConfigValue.dungeons;

            foreach (t_DungeonData dd in dungeonDataSource)
                this.Dungeons.Add(dd.id, new DungeonInfoSrcData(dd));

            this.DungeonGroups = areaMapDataConfigValue.dungeon_groups.Select(x => new DungeonGroupInfoSrcData(x))
                .ToDictionary(x => x.GroupId);

            this.DungeonSchedule = areaMapDataConfigValue.dungeon_schedule.Select(x => new DungeonScheduleInfoSrcData(x)).ToList();
        }
        finally
        {
            // This runs even when a step above throws, so the global load task is always released
            // and Loading goes back to false.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();

            this.loading = false;
        }
    }

    /// <summary>
    /// ダンジョン開催中か
    /// </summary>
    public DungeonScheduleInfoSrcData IsSittingDungeon(DungeonGroupId groupId)
    {
        var f = DungeonSchedule.Where(x => x.Data.group_id == groupId);

        // A group with no schedule entries gets a wrapper around a default t_DungeonSchedule, but
        // a group whose entries are all inactive gets null, so callers must handle both results.
        if(f.Count() < 1)
        {
            return new DungeonScheduleInfoSrcData(new t_DungeonSchedule());
        }

        // Each check also sets that entry's RibbonColor and time limit, and the first active entry
        // is returned.
        foreach (var x in f.ToList())
        {
            if(x.IsSittingDungeon())
            {
                return x;
            }
        }

        return null;
    }
}
