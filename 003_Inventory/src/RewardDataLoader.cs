/*
 * Keeps in memory the reward table for quests, PvP, missions and dungeon missions, loaded once
 * from an asset bundle, and answers lookups by scene and reward id. Start subscribes StartLoad to
 * MainSystem's before-level-load event. The first firing unsubscribes it, sets the busy flag,
 * enters AssetBundleLoader's global load task and runs DoLoad as a coroutine. DoLoad unpacks the
 * table and builds both dictionaries; whether it succeeds or throws, it leaves the global task and
 * clears the busy flag. The Find methods read those dictionaries, which stay null until DoLoad
 * completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class RewardDataLoader : Loader
{
    public static RewardDataLoader Instance { get; private set; }

    /// <summary>
    /// Reward rows per scene, keyed by row id; null until DoLoad builds it, which is what
    /// IsLoadedData checks.
    /// </summary>
    private Dictionary<ValueWrapper<RewardSceneType>, Dictionary<RewardId, t_RewardDataOne>> m_rewardData;
    /// <summary>
    /// Holds entries only for Mission and DungeonMission; each id maps to the latest setting time
    /// among that id's rows.
    /// </summary>
    private Dictionary<ValueWrapper<RewardSceneType>, Dictionary<RewardId, ServerTime>> m_missionRewardSettingTime;
    private bool loading;

    public override bool Loading { get { return loading; } }

    public bool IsLoadedData ()
    {
        return m_rewardData != null;
    }

    public t_RewardDataOne FindRewardData (RewardSceneType type, RewardId id)
    {
        // GetOr is given null as the fallback, so an unknown scene or id ends in a null result
        // here.
        var t = this.m_rewardData.GetOr (type, null);
        if (t == null)
            return null;

        var one = t.GetOr (id, null);
        if (one == null)
            return null;

        return one;
    }

    /// <summary>
    /// One shared zero-length array is returned for a null row or an unhandled class, so callers
    /// get an array they can iterate either way.
    /// </summary>
    readonly t_Commodity[] emptyCommodityArray = new t_Commodity[0];
    public t_Commodity[] GetRewardCommoditiesByClass (e_Class playerClass, t_RewardDataOne rewards)
    {
        if (rewards == null)
            return emptyCommodityArray;

        // Each of the nine classes maps to its own item list on the row; m_ItemRouge is the list
        // used for Rogue.
        switch (playerClass) {
        case e_Class.Fighter: return rewards.m_ItemFighter;
        case e_Class.Rogue: return rewards.m_ItemRouge;
        case e_Class.Mage: return rewards.m_ItemMage;
        case e_Class.Berserk: return rewards.m_ItemBerserk;
        case e_Class.Hunter: return rewards.m_ItemHunter;
        case e_Class.Archmage: return rewards.m_ItemArchmage;
        case e_Class.Knight: return rewards.m_ItemKnight;
        case e_Class.Assassin: return rewards.m_ItemAssassin;
        case e_Class.Summoner: return rewards.m_ItemSummoner;
        }

        // Any class not in the switch is logged as an error and gets the empty array.
        Debug.LogError (String.Format ("Not Defined ClassType [{0}] in FirstRewardItem", playerClass));
        return emptyCommodityArray;
    }

    public t_Commodity[] FindRewardCommodities (RewardSceneType type, e_Class playerClass, RewardId id)
    {
        var rewards = this.FindRewardData (type, id);
        if (rewards == null)
            return emptyCommodityArray;

        return this.GetRewardCommoditiesByClass (playerClass, rewards);
    }

    public uint? FindFirstRewardMoney (RewardSceneType type, RewardId id)
    {
        var rewards = this.FindRewardData (type, id);
        // Null means no row was found, which keeps that case apart from a row whose money is 0.
        if (rewards == null)
            return default(uint?);

        return rewards.m_Money;
    }

    public ServerTime FindMissionFirstRewardSettingTime (RewardSceneType type, RewardId id)
    {
        // Quest and PvP have no entry in this dictionary, so they get null here.
        var t = this.m_missionRewardSettingTime.GetOrDefault (type);
        if (t == null)
            return null;

        return t.GetOrDefault (id);
    }

    private void Awake ()
    {
        // A second instance throws, so only one of these loaders can be registered at a time.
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
        // Unsubscribing first means the load runs only on the first level load.
        MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;

        this.loading = true;
        // Balanced by LeaveGlobalLoadTask in DoLoad's finally block.
        AssetBundleLoader.Instance.EnterGlobalLoadTask ();
        base.StartCoroutine (this.DoLoad ());
    }

    IEnumerator DoLoad ()
    {
        var centerBundle = AssetBundleLoader.Instance.LoadAsync ("AssetBundle/RewardData.unity3d");

        try {
            // One table holds the rows of every scene: quests and PvP rows, and mission rows with
            // the time their first reward was set.
            var rd = new t_RewardData ();
            yield return AssetBundleLoader.Instance.LoadAssetSingleAsync<t_RewardData, byte[]> (
                centerBundle
                , rd
                , t_RewardData.Unpack
                , "RewardDataCliTable"
                );

            // Every scene's rows are reshaped to one anonymous type, dataOne plus settingTime, so
            // a single array feeds both dictionaries; Quest and PvP rows carry a null time.
            var rows = new[] {
                new { Scene = RewardSceneType.Quest, Rows = rd.m_Quest.Select (x => new { dataOne = x, settingTime = (ServerTime)null }) },
                new { Scene = RewardSceneType.PvP, Rows = rd.m_PvP.Select (x => new { dataOne = x, settingTime = (ServerTime)null }) },
                new { Scene = RewardSceneType.Mission, Rows = rd.m_Mission.Select (x => new { dataOne = x.dataOne, settingTime = x.settingTime }) },
                new { Scene = RewardSceneType.DungeonMission, Rows = rd.m_DungeonMission.Select (x => new { dataOne = x.dataOne, settingTime = x.settingTime }) },
            };

            // A repeated id within one scene makes ToDictionary throw.
            this.m_rewardData = rows
                .ToDictionary (x=>new ValueWrapper<RewardSceneType> (x.Scene), x=>x.Rows.ToDictionary (y=>y.dataOne.m_id, y=>y.dataOne));

            // Rows are grouped by id and the latest time kept; for example, times 10 and 20 for
            // one id store 20.
            this.m_missionRewardSettingTime = rows
                .Where (x=>x.Scene == RewardSceneType.Mission || x.Scene == RewardSceneType.DungeonMission)
                .ToDictionary (x=>new ValueWrapper<RewardSceneType> (x.Scene), x=>x.Rows.ToLookup (y=>y.dataOne.m_id)
                    .ToDictionary (z=>z.Key, z=>z.Select (w=>w.settingTime).OrderByDescending (w=>w).First ()));
        } finally {
            // Runs whether the load succeeds or throws, so the global task and the busy flag are
            // restored either way.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask ();

            this.loading = false;
        }
    }
}
