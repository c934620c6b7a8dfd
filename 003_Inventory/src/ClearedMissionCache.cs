/*
 * Caches the player's cleared-mission data from the server on a single global object. Load finds
 * or creates that object and returns a task that runs DoLoad. DoLoad sends the query only when
 * nothing is loaded or in flight, then waits until the reply handler clears loading. The reply
 * handler rebuilds all three dictionaries.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class ClearedMissionCache : MonoBehaviour {
    public const string OBJECT_NAME = "ClearedMissionCache";

    private static ClearedMissionCache _instance;
    private bool done;
    private bool loading;

    public Dictionary<MapId, MissionResult> Results { get; private set; }
    public Dictionary<MapId, MapInfoSrcData> ClearedMaps { get; private set; }
    public Dictionary<MapId, ServerTime> FirstRewardReceiveTimes { get; private set; }

    public static Task<ClearedMissionCache> Load(bool forceInvalidate = false) {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, OBJECT_NAME);
        // Only clears done. The old dictionaries stay readable until the new reply replaces them.
        if (forceInvalidate) {
            _instance.done = false;
        }
        return new Task(_instance.DoLoad()).Select(() => _instance);
    }

    private void Awake() {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvTellClearedMissions += OnRecvTellClearedMissions;
    }

    private void OnDestroy() {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvTellClearedMissions -= OnRecvTellClearedMissions;
    }

    private IEnumerator DoLoad() {
        // Concurrent Load calls share one request, and every caller waits on the same loading
        // flag.
        if (!done && !loading) {
            var cli = CGmClCli.Instance;
            cli.sendGmsvQueryClearedMissions(new GmsvQueryClearedMissions {
                m_cuid = COwnPlayerData.Instance.Uid
            });
            loading = true;
        }
        while (loading) {
            yield return null;
        }
    }

    private void OnRecvTellClearedMissions(GmsvTellClearedMissions param) {
        Results = param.m_missions.Select(x => new MissionResult(x)).ToDictionary(x => x.Id);
        // Results whose map is unknown to the loader are dropped here.
        ClearedMaps = Results.Values.Select(r => r.Map).DropNull().ToDictionary(s => s.Id);
        FirstRewardReceiveTimes = param.m_rewardReceiveTimes.ToDictionary(x => x.m_mapId, x => x.m_firstRewardReceiveTime);
        loading = false;
        done = true;
    }
}
