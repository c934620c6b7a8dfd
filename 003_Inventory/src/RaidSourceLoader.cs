/*
 * Loads the raid key table from its asset bundle on the first level load after Start. It indexes
 * the keys by key id and answers two questions: which keys belong to a raid, and whether a map is
 * a raid map. Queries made before loading finishes fall back to an empty list or false instead of
 * touching the missing map.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public class RaidSourceLoader : Loader {
    Dictionary<RaidKeyId, RaidKeyData> raidKeySources;

    bool _loading;
    public override bool Loading { get { return _loading; } }

    public static RaidSourceLoader Instance { get; private set; }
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

    //!< load の開始
    void Start ()
    {
        // Subscribing here and unsubscribing in startLoad means the load starts on the first
        // OnBeforeLoadLevel event only.
        MainSystem.Instance.OnBeforeLoadLevel += startLoad;
    }
    void startLoad(string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= startLoad;
        StartCoroutine(DoLoad());
    }

    //!< レイド対象ダンジョンの読み込みこみ
    IEnumerator DoLoad() {
        _loading = true;
        var bundle = AssetBundleLoader.Instance.EnterGlobalLoadTask(AssetBundleId.RaidKeySource);
        try
        {
            var table = (RaidKeySourceTable)null;
            // One frame passes per failed poll; the lambda unpacks the bundle buffer into table.
            while (!bundle.PollLoadedAsRaid(ref table, (CSerializableScript bin) => RaidKeySourceTable.Unpack(bin.m_buffer))) {
                yield return null;
            }

            // Duplicate keyIds make ToDictionary throw, and raidKeySources then stays null.
            raidKeySources = table.raidKeySources.ToDictionary(x => x.keyId, x => x);
        }
        finally
        {
            // Runs on success, on failure and on a stopped coroutine alike, releasing the global
            // load task and clearing Loading.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            _loading = false;
        }
    }

    public Dictionary<RaidKeyId, RaidKeyData> RaidKeySources { get { return raidKeySources; } }

    public List<RaidKeyData> GetRaidKeyListByRaidId(RaidId raidId)
    {
        if (raidKeySources == null) { return new List<RaidKeyData>(); }
        // Keeps only the keys whose raidId matches and sorts them by ascending difficulty. OrderBy
        // is stable, so equal difficulties keep the map's enumeration order.
        return raidKeySources.Where(x => x.Value.raidId == raidId).Select(x => x.Value).OrderBy(x => x.difficulty).ToList();
    }

    public Boolean CheckThatIsRaidMap(MapId map)
    {
        // Returns false while loading or before any load, even for a map that will turn out to be
        // a raid map.
        if (Loading || raidKeySources == null) { return false; }
        return raidKeySources.Values.Select(x => x.mapId).Contains(map);
    }
}
