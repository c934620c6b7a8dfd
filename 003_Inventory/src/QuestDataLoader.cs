/*
 * Loads quest data from an asset bundle once, on the first OnBeforeLoadLevel event, and answers
 * lookups by quest ID or quest number. Quest names and comments come from MessageDataLoader's QEST
 * and QESC sheets, keyed by the quest ID or by the quest's commentId. FindConditionData picks the
 * conditional data for a quest state through GetCondition, which folds several states onto the
 * Accepted entry. All lookups read m_QuestDataTable, which stays null until DoLoad finishes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class QuestDataLoader : Loader
{
    /// <summary>
    /// Keyed by questId and filled once by DoLoad.
    /// </summary>
    private Dictionary<QuestId, CQuestDataCli> m_QuestDataTable;

    private bool loading = false;

    /// <summary>
    /// Quest numbers the code names. NewPlayerSupport opens the treasure-box button, so it comes
    /// before the treasure tutorial quest (3, MainScene.OpenTreasureTutorialQuest).
    /// </summary>
    public enum e_ID : ushort
    {
        NewPlayerSupport = 2,
    }

    public override bool Loading { get { return loading; } }
    public static QuestDataLoader Instance { get; private set; }

    public CQuestDataCli Find(QuestId id)
    {
        // Returns the default value on a miss.
        return m_QuestDataTable.GetOrDefault(id);
    }

    public CQuestDataCli Find(QuestNo questNo)
    {
        // A linear scan over every quest: the first one with a matching questNo wins, and null
        // means none matched.
        foreach (var item in m_QuestDataTable)
        {
            if (item.Value.questNo == questNo)
            {
                return item.Value;
            }
        }

        return null;
    }

    public CQuestConditionalData FindConditionData(QuestId id, SolteRex.QuestState condition)
    {
        // Find's result is passed straight on, and GetCondition reads its arrayConditionalData for
        // every state except Off.
        return GetCondition(Find(id), condition);
    }

    public CQuestConditionalData FindConditionData(QuestNo questNo, SolteRex.QuestState condition)
    {
        return GetCondition(Find(questNo), condition);
    }

    public string QuestName(MulId questId)
    {
        // The quest ID's value serves directly as the message ID in the QEST sheet.
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.QEST, new MessageDataId(questId.Value));
    }

    public string QuestName(QuestNo questNo)
    {
        // Converts the found quest's questId to a MulId, so the name comes from the same QEST key
        // that QuestName(MulId) uses.
        return QuestName(new MulId(Find(questNo).questId.Value));
    }

    public string QuestComment(QuestId questId)
    {
        // Comments are keyed in the QESC sheet by the quest's commentId, not by its ID.
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.QESC, Find(questId).commentId);
    }

    public string QuestComment(QuestNo questNo)
    {
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.QESC, Find(questNo).commentId);
    }

    /// <summary>
    /// NotAccepted and On both read the Accepted entry; Accepted reads its own entry; Off has no
    /// conditions and returns null.
    /// </summary>
    private CQuestConditionalData GetCondition(CQuestDataCli questData, SolteRex.QuestState state)
    {
        // States the switch does not list keep their own value and read their own entry.
        var conditionState = state;

        switch (state)
        {
            // 開封済みの場合 所持を取得する
            case SolteRex.QuestState.NotAccepted:
            case SolteRex.QuestState.On:
                conditionState = SolteRex.QuestState.Accepted;
                break;
            // 所持の場合 開封済みも取得する
            case SolteRex.QuestState.Accepted:
                break;
            case SolteRex.QuestState.Off:
                return null;
        }

        // The state's integer value is the array index, so the array needs an entry at the index
        // of every state that reaches this line.
        return questData.arrayConditionalData[(int)conditionState];
    }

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
        // Unsubscribing first makes the quest table load only once.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        StartCoroutine(DoLoad());
    }

    private IEnumerator DoLoad()
    {
        // Leave runs in the finally block, so the global load count stays paired if unpacking
        // throws.
        AssetBundleLoader.Instance.EnterGlobalLoadTask();
        lock (this)
        {
            this.loading = true;
        }

        try
        {
            Task<AssetBundle> bundleTask = null;


            if (AssetBundleLoader.Instance.GetBundle(loadTaskKey, out bundleTask, true))
            {
                // Waits only when GetBundle reports that the bundle is still loading.
                yield return bundleTask;
            }
            AssetBundle bundle = bundleTask.Result;


            CQuestDataHeaderCli scriptHeader;

            {
                // Quest data is read from the bundle's first asset.
                TextAsset txt = (TextAsset)bundle.LoadAsset(bundleTask.Result.GetAllAssetNames()[0]);

                scriptHeader = CQuestDataHeaderCli.Unpack(txt.bytes);
            }


            lock (this)
            {
                // Duplicate quest IDs make ToDictionary throw ArgumentException.
                this.m_QuestDataTable = scriptHeader.questData.ToDictionary(x => x.questId, x => x);
            }


        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }

    }
}
