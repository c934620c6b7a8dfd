/*
 * Holds mission source data in two tables, one keyed by map id and one keyed by dungeon id. It
 * starts its DoLoad coroutine once, on the first OnBeforeLoadLevel raised by MainSystem.
 */
using System.Collections.Generic;
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;

/**
* ミッションデータをアセットバンドルから読み、保持する。
*/
[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class MissionDataLoader : Loader
{
    public override bool Loading { get { return this.loading; } }

    public static MissionDataLoader Instance { get; private set; }

    public bool IsLoadedData()
    {
        // Only the map-keyed table is checked, so this reports loaded as soon as
        // m_missionSrcDataOne is assigned.
        return m_missionSrcDataOne != null;
    }

    public t_MissionSrcDataOne Find(MapDataId id)
    {
        return m_missionSrcDataOne.GetOrDefault(id);
    }
    public t_DungeonMissionSrcDataOne Find(DungeonId id)
    {
        return m_dungeonMissionSrcDataOne.GetOrDefault(id);
    }


    // テーブル //
    Dictionary<MapDataId, t_MissionSrcDataOne> m_missionSrcDataOne;
    Dictionary<DungeonId, t_DungeonMissionSrcDataOne> m_dungeonMissionSrcDataOne;

    bool loading;

    void Awake()
    {
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        // Unsubscribing before starting means later level loads do not reload the tables.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartCoroutine(this.DoLoad());
    }
}
