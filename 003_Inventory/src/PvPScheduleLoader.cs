/*
 * Loads the PvP contest schedule from an asset bundle once, on the first OnBeforeLoadLevel event.
 * It answers lookups by schedule ID and checks whether any contest uses a given map. DoLoad
 * unwraps the bundle's text asset in two steps and indexes the contests by ID into _Table, which
 * Find and ExistsMap read afterwards.
 */
using UnityEngine;
using Linq = System.Linq.Enumerable;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
/// <summary>
/// PvPの開催スケジュールを取得
/// </summary>
[RequireComponent(typeof(AssetBundleLoader))]
public class PvPScheduleLoader
    : Loader
{

    private bool loading = false;


    public override bool Loading
    {
        get
        {
            return loading;
        }
    }

    public static PvPScheduleLoader Instance { get; private set; }

    /// <summary>
    /// Null until DoLoad finishes, and keyed by each contest's ID.
    /// </summary>
    private Dictionary<PvPScheduleId, PvPScheduleContestCli> _Table;

    // Use this for initialization
    void Awake()
    {
        if (Instance != null)
        {
            // A second instance throws, so Instance keeps the first one.
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;

    }

    private void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    private void StartLoad(string a)
    {
        // Unsubscribing first makes the schedule load only once.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    private IEnumerator DoLoad()
    {
        // Leave is called in the finally block, so the global load count stays paired even if
        // unpacking throws.
        AssetBundleLoader.Instance.EnterGlobalLoadTask();
        lock (this)
        {
            this.loading = true;

        }

        try
        {
            Task<AssetBundle> bundleTask;

            // binファイルから読み込み
            if (AssetBundleLoader.Instance.GetBundle(this.loadTaskKey, out bundleTask, true))
            {
                // Waits only when GetBundle reports that the bundle is still loading.
                yield return bundleTask;
            }
            AssetBundle bundle = bundleTask.Result;

            PvPScheduleDataCli scheduleData;
            {
                TextAsset txt = (TextAsset)bundle.LoadAsset(bundleTask.Result.GetAllAssetNames()[0]);


                // The text is unpacked into a wrapper first, and its m_buffer bytes then hold the
                // schedule data.
                CSerializableScript bin = CSerializableScript_HDID.Unpack(txt.text);

                scheduleData = PvPScheduleDataCli.Unpack(bin.m_buffer);

            }

            lock(this)
            {
                // Duplicate contest IDs make ToDictionary throw ArgumentException.
                this._Table = scheduleData.Contests.ToDictionary(d => d.ID, d => d);
            }
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
    /// <summary>
    /// スケジュールを探す
    /// </summary>
    /// <param name="id">スケジュールID</param>
    public PvPScheduleContestCli Find(PvPScheduleId id)
    {
        // A miss returns the default value, and the warning is skipped for the zero and invalid
        // IDs.
        return this._Table.GetOrDefault(id, () => { if (id != MulId.Zero.Value && id != MulId.Invalid.Value) Debug.LogWarning($"can't find {nameof(PvPSchedule)}:{id}"); });
    }


    /// <summary>
    /// 特定MAPIDを含む、PVPが開催されているかを取得
    /// </summary>
    public bool ExistsMap(MapId id) {
        // Scans every contest and each of its maps, and stops at the first match.
        return this._Table.Any(shedule => {
            return shedule.Value.Maps.Any(map => {
                return map.MapID == id;
            });
        });
    }
}
