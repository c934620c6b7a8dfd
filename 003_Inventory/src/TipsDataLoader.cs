/*
 * Loads tip entries once, at the first level load, and filters them three ways: Param tips with no
 * level bounds, tips of one non-Param condition type, and Param tips whose level range contains a
 * given level. StartLoad unsubscribes itself, sets the busy flag and starts DoLoad as a coroutine.
 * DoLoad stores the rows as a list, then leaves the global load task and clears the flag in its
 * finally block. Every Get reads that list, which is null until the load completes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class TipsDataLoader : Loader
{
    public static TipsDataLoader Instance { get; private set; }

    private List<t_TipsData> m_tipsData;
    private bool loading;

    public override bool Loading { get { return loading; } }

    public bool IsLoadedData ()
    {
        return this.m_tipsData != null;
    }

    public IEnumerable<t_TipsData> Get ()
    {
        // Bounds of 0 and 0 mean the tip applies at any level.
        return this.m_tipsData.Where (x =>
            x.conditionType == TipsConditionType.Param &&
            x.conditionParam.levelMax == 0 &&
            x.conditionParam.levelMin == 0
        );
    }

    public IEnumerable<t_TipsData> Get (TipsConditionType type)
    {
        // Param tips are served by the other two overloads, so this one returns nothing for Param.
        if (type == TipsConditionType.Param) {
            return Enumerable.Empty<t_TipsData> ();
        }
        return this.m_tipsData.Where (x => x.conditionType == type);
    }

    public IEnumerable<t_TipsData> Get (uint level)
    {
        // The filter is lazy; the list is read only when the result is enumerated.
        return this.m_tipsData.Where (x => this.IsRelevantLevel (x, level));
    }

    /// <summary>
    /// A levelMax of 0 means no upper bound, and a levelMin of 0 passes every level. For example,
    /// min 5 with max 0 accepts level 5 and above, while min 5 with max 10 rejects level 11.
    /// </summary>
    private bool IsRelevantLevel (t_TipsData data, uint level)
    {
        if (data.conditionType != TipsConditionType.Param)
            return false;

        if (data.conditionParam.levelMax != 0 && data.conditionParam.levelMax < level)
            return false;

        if (data.conditionParam.levelMin > level)
            return false;

        return true;
    }

    void Awake ()
    {
        if (Instance != null)
            throw new DuplicatedSingletonInstanceException ();
        Instance = this;
    }

    void OnDestroy ()
    {
        Instance = null;
    }

    void Start ()
    {
        MainSystem.Instance.OnBeforeLoadLevel += this.StartLoad;
    }

    void StartLoad (string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;

        this.loading = true;
        base.StartCoroutine (this.DoLoad ());
    }

    IEnumerator DoLoad ()
    {
        var tipsDataBundle = AssetBundleLoader.Instance.LoadAsync ("AssetBundle/tipsdata.unity3d");

        try {
            var rd = new t_TipsDataHeaderCli ();
            yield return AssetBundleLoader.Instance.LoadAssetSingleAsync<t_TipsDataHeaderCli, byte[]> (
                tipsDataBundle
                , rd
                , t_TipsDataHeaderCli.Unpack
                , "TipsDataTable"
            );

            // The rows are copied into a list, so filtering later does not go back to the unpacked
            // header.
            this.m_tipsData = rd.data.ToList();
        } finally {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask ();

            this.loading = false;
        }
    }
}
