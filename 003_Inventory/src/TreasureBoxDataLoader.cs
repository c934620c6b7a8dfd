/*
 * Loads treasure box drop data and per-category settings from the balanceTreasureBoxSetting asset
 * bundle and answers lookups by id. One instance registers itself in Awake. Start subscribes to
 * the level-load event, and the first firing of that event starts DoLoad in the background. DoLoad
 * waits for the bundle, parses its first TextAsset as JSON and builds the two dictionaries that
 * Find and FindCategorySetting read, so both stay null until that finishes.
 */
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class TreasureBoxDataLoader : Loader
{
    public override bool Loading { get { return loading; } }
    public static TreasureBoxDataLoader Instance { get; private set; }

    /// <summary>
    /// 指定されたIDに対応するドロップ宝箱情報を返します
    /// </summary>
    public SolteRex.DropTreasureBoxCli Find(SolteRex.TreasureBoxId id)
    {
        // The callback only logs, and it stays silent for NoDropID, which is treated as an
        // expected miss.
        return m_TreasureBoxData.GetOrDefault(id, () =>
        {
            if (id != SolteRex.TreasureBoxId.NoDropID)
            {
                Debug.LogWarning("can't find DropTresureBoxCli:" + id);
            }
        });
    }

    public SolteRex.TreasureBoxCategorySettingCli FindCategorySetting(SolteRex.TreasureBoxCategoryID categoryID)
    {
        return m_CategorySetting.GetOrDefault(categoryID);
    }

    private System.Collections.Generic.Dictionary<SolteRex.TreasureBoxId, SolteRex.DropTreasureBoxCli> m_TreasureBoxData;
    private System.Collections.Generic.Dictionary<SolteRex.TreasureBoxCategoryID, SolteRex.TreasureBoxCategorySettingCli> m_CategorySetting;
    private bool loading;

    private void Awake()
    {
        if (Instance != null) throw new DuplicatedSingletonInstanceException();
        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// データをロードします
    /// </summary>
    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        // Unsubscribing first means the load runs once, even if the event fires again on later
        // levels.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }
    /// <summary>
    /// データを読み込みます
    /// </summary>
    private System.Collections.IEnumerator DoLoad()
    {
        loading = true;
        Debug.Log("BEGIN LOAD TREASURE BOX DATA");

        var bundle = AssetBundleLoader.Instance.GetGlobalLoadTask("balanceTreasureBoxSetting");
        // The finally block releases the global load task and clears loading even if parsing
        // throws or the iterator is disposed while waiting.
        try
        {
            while (!bundle.IsDone) yield return null;

            SolteRex.DropTreasureBoxHeaderCli it = JsonUtils.FromJson<SolteRex.DropTreasureBoxHeaderCli>(bundle.Result.LoadAllAssets<TextAsset>()[0].text);

            // ToDictionary throws ArgumentException if a treasure box id or category ID repeats.
            m_TreasureBoxData = it.m_DropTreasureBoxes.ToDictionary(x => x.m_TreasureBoxId, x => x);
            m_CategorySetting = it.m_CategorySettings.ToDictionary(x => x.ID);
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            loading = false;
        }
    }

    public string GetTreasureboxName(SolteRex.TreasureBoxId boxId)
    {
        var tData = Find(boxId);
        // A missing box gives an empty string and an error log rather than null; otherwise the
        // name id is resolved in the ITEM message sheet.
        if (tData == null)
        {
            Debug.LogError("TreasureboxId[" + boxId + "] is NotFound");
            return string.Empty;
        }

        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.ITEM, tData.m_TreasureBoxNameId);
    }
}
