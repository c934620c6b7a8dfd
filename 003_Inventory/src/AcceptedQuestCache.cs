/*
 * Keeps a client-side copy of the player's accepted quests: one sorted map from quest number to
 * progress state, and one from quest number to the quest's basic data. Both maps are kept current
 * by game-server messages that are subscribed in Awake and unsubscribed in OnDestroy. Load finds
 * or creates the single global instance and returns a task that finishes once a full list has
 * arrived. Any change that is applied raises the update event. A reward reply forces a fresh full
 * load, because a finished quest leaves the accepted list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class AcceptedQuestCache : MonoBehaviour
{
    public const string OBJECT_NAME = "AcceptedQuestCache";

    /// <summary>
    /// Holds quest state only; the basic data for the same keys is kept separately in
    /// QuestBasicDataList. The sorted map makes the keys come out in ascending quest-number order.
    /// </summary>
    private SortedDictionary<QuestNo, QuestState> m_AcceptedQuestList;

    /// <summary>
    /// Starts with an empty delegate, so raising it needs no null check even when nothing has
    /// subscribed.
    /// </summary>
    public event Action update = delegate { };

    private static AcceptedQuestCache _instance;

    public ReadOnlyCollection<QuestNo> AcceptedQuestList
    {
        get
        {
            // Builds a fresh snapshot on every read, so later changes to the cache do not show up
            // in a list that was already returned.
            List<QuestNo> list = new List<QuestNo>();

            foreach (QuestNo accecptQuestNo in m_AcceptedQuestList.Keys)
                list.Add(accecptQuestNo);

            return list.AsReadOnly();
        }
    }

    public SortedDictionary<QuestNo, QuestBasicData> QuestBasicDataList
    {
        get;
        private set;
    }

    public QuestBasicData GetQuestBasicData(QuestNo questNo)
    {
        // Throws KeyNotFoundException when no data has been stored for the quest number.
        return QuestBasicDataList[questNo];
    }

    // イベント登録
    void Awake()
    {
        // Both maps are created here, before any handler is attached, so a message can never reach
        // a handler while the maps are still null.
        m_AcceptedQuestList = new SortedDictionary<QuestNo, QuestState>();
        QuestBasicDataList = new SortedDictionary<QuestNo, QuestBasicData>();

        CGmClCli cli = CGmClCli.Instance;

        cli.OnRecvGmsvAcceptQuestReply += ReceiveAcceptQuestReply;
        cli.OnRecvGmsvAbandonQuestReply += ReceiveAbandonQuestReply;
        cli.OnRecvGmsvReceiveQuestRewardReply += ReceiveQuestRewardReply;
        cli.OnRecvGmsvAcceptedQuest += ReceiveAcceptedQuestList;
        cli.OnRecvGmsvAcceptedQuestForCache += ReceiveAcceptedQuestListForCache;
        cli.OnRecvGmsvAutoAcceptedQuest += ReceiveAutoAcceptedQuest;
        cli.OnRecvGmsvAutoAcceptedQuests += ReceiveAutoAcceptedQuests;
        cli.OnRecvGmsvUpdateAcceptedQuestInfoNotify += ReceiveUpdateAcceptedQuestInfoNotify;
        cli.OnRecvGmsvClearableQuestNotify += ReceiveClearableQuestNotify;
    }

    // イベント解除
    void OnDestroy()
    {
        CGmClCli cli = CGmClCli.Instance;

        cli.OnRecvGmsvAcceptQuestReply -= ReceiveAcceptQuestReply;
        cli.OnRecvGmsvAbandonQuestReply -= ReceiveAbandonQuestReply;
        cli.OnRecvGmsvReceiveQuestRewardReply -= ReceiveQuestRewardReply;
        cli.OnRecvGmsvAcceptedQuest -= ReceiveAcceptedQuestList;
        cli.OnRecvGmsvAcceptedQuestForCache -= ReceiveAcceptedQuestListForCache;
        cli.OnRecvGmsvAutoAcceptedQuest -= ReceiveAutoAcceptedQuest;
        cli.OnRecvGmsvAutoAcceptedQuests -= ReceiveAutoAcceptedQuests;
        cli.OnRecvGmsvUpdateAcceptedQuestInfoNotify -= ReceiveUpdateAcceptedQuestInfoNotify;
        cli.OnRecvGmsvClearableQuestNotify -= ReceiveClearableQuestNotify;
        // Clears the static reference so that the next Load creates or finds a new object instead
        // of using a destroyed one.
        _instance = null;
    }

    /// <summary>
    /// 受注中クエスト番号から、クエスト状態を取得する
    /// </summary>
    /// <returns>クエスト状態</returns>
    /// <remarks>クエストNoがAcceptedList に含まれてなければ例外をスローする(ほぼありえない)</remarks>
    public QuestState GetQuestConditionIndex(QuestNo questNo)
    {
        // The dictionary indexer throws KeyNotFoundException for a quest that is not currently
        // accepted.
        return m_AcceptedQuestList[questNo];
    }

    public static Task<AcceptedQuestCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject<AcceptedQuestCache>(_instance, OBJECT_NAME);
        if (forceInvalidate)
        {
            // Resets only the done flag. The next DoLoad then sends a new request unless a request
            // is already in flight.
            _instance.done = false;
        }
        // The returned task runs DoLoad and then yields the shared instance.
        return new Task(_instance.DoLoad()).Select(() => _instance);
    }

    /// <summary>
    /// done is set once a full list has been received; loading is true while a request is waiting
    /// for its reply. Both are changed only by DoLoad, Load and ReceiveAcceptedQuestListForCache.
    /// </summary>
    private bool done;
    private bool loading;

    private IEnumerator DoLoad()
    {
        // Calls made while a request is already in flight do not send a second one; they just wait
        // on the same loading flag. Once done is set, the method returns at once.
        if (!done && !loading)
        {
            var cli = CGmClCli.Instance;
            cli.sendGmsvAcceptedQuestListRequestForCache(new GmsvAcceptedQuestListRequestForCache());
            loading = true;
        }

        // Polls once per frame until ReceiveAcceptedQuestListForCache clears loading. If that
        // reply never arrives, the wait never ends.
        while (loading)
        {
            yield return null;
        }
    }

    private void updateInternal()
    {
        update();
    }

    /// <summary>
    /// クエスト受注応答を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">受注応答情報</param>
    private void ReceiveAcceptQuestReply(GmsvAcceptQuestReply param)
    {
        if (param.result == AcceptQuestResult.Accepted)
        {
            // Add throws ArgumentException if the quest number is already in the map, for example
            // after an auto-accept message for the same quest.
            m_AcceptedQuestList.Add(param.questNo, param.questInfo.questState);
            QuestBasicDataList[param.questNo] = param.questInfo.data;
            updateInternal();
        }
    }

    /// <summary>
    /// クエスト破棄応答を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">破棄応答情報</param>
    private void ReceiveAbandonQuestReply(GmsvAbandonQuestReply param)
    {
        if (param.result == AbandonQuestResult.Accepted)
        {
            m_AcceptedQuestList.Remove(param.questNo);
            QuestBasicDataList.Remove(param.questNo);
            updateInternal();
        }
    }

    /// <summary>
    /// クエストクリア報酬受取応答を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">クエストクリア報酬受取応答情報</param>
    private void ReceiveQuestRewardReply(GmsvReceiveQuestRewardReply param)
    {
        // Reloads the whole list instead of removing a single quest. This handler runs inside the
        // reply event, so the task is started with RunInGlobalContext rather than awaited.
        Load(true).RunInGlobalContext();
    }

    /// <summary>
    /// 受注中のクエストの一覧を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">受注中のクエストの一覧</param>
    private void ReceiveAcceptedQuestList(GmsvAcceptedQuest param)
    {
        // Clears only the state map. QuestBasicDataList keeps any older entries, and entries for
        // quests in the new list are overwritten.
        m_AcceptedQuestList.Clear();

        foreach (AcceptedQuestInfo info in param.acceptedQuestInfo)
        {
            // A duplicate quest number in one list is logged with every key inserted so far, and
            // the method stops there. The map then holds only the quests before the duplicate, and
            // no update event is raised.
            if (m_AcceptedQuestList.ContainsKey(info.data.questNo))
            {
                StringBuilder msg = new StringBuilder();
                msg.Append("Error:ArgumentException: key already present in dictionary")
                    .Append("\n")
                    .Append("inserted key:(")
                    .Append(info.data.questNo.ToString())
                    .Append(")")
                    .Append("\n")
                    .Append("keys in dictionaly:(");
                foreach (QuestNo qNo in m_AcceptedQuestList.Keys)
                {
                    msg.Append(qNo.ToString()).Append(",");
                }
                msg.Append(")");
                Debug.LogError(msg.ToString());
                return;
            }
            m_AcceptedQuestList.Add(info.data.questNo, info.questState);
            QuestBasicDataList[info.data.questNo] = info.data;
        }
        updateInternal();
    }

    /// <summary>
    /// 受注中のクエストの一覧を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">受注中のクエストの一覧</param>
    private void ReceiveAcceptedQuestListForCache(GmsvAcceptedQuestForCache param)
    {
        // Does the same rebuild as ReceiveAcceptedQuestList, but this reply is also the one DoLoad
        // waits for.
        m_AcceptedQuestList.Clear();

        foreach (AcceptedQuestInfo info in param.acceptedQuestInfo)
        {
            if (m_AcceptedQuestList.ContainsKey(info.data.questNo))
            {
                StringBuilder msg = new StringBuilder();
                msg.Append("Error:ArgumentException: key already present in dictionary")
                    .Append("\n")
                    .Append("inserted key:(")
                    .Append(info.data.questNo.ToString())
                    .Append(")")
                    .Append("\n")
                    .Append("keys in dictionaly:(");
                foreach (QuestNo qNo in m_AcceptedQuestList.Keys)
                {
                    msg.Append(qNo.ToString()).Append(",");
                }
                msg.Append(")");
                Debug.LogError(msg.ToString());
                // Returning here skips setting done and clearing loading, so any DoLoad waiting on
                // this reply keeps waiting.
                return;
            }
            m_AcceptedQuestList.Add(info.data.questNo, info.questState);
            QuestBasicDataList[info.data.questNo] = info.data;
        }
        updateInternal();

        // Set after subscribers have been notified, so the waiting load task resumes on a later
        // frame and sees the rebuilt maps.
        done = true;
        loading = false;
    }

    /// <summary>
    /// 自動受注されたクエストの情報を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">自動受注されたクエストの情報</param>
    private void ReceiveAutoAcceptedQuest(GmsvAutoAcceptedQuest param)
    {
        QuestNo questNo = param.acceptedQuestInfo.data.questNo;
        // Unlike an accept reply, a quest that is already in the map is logged, not added. The
        // existing entry and its data stay as they were.
        if( m_AcceptedQuestList.ContainsKey(questNo))
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("Error:ArgumentException: key already present in dictionary")
                .Append("\n")
                .Append("inserted key:(")
                .Append(param.acceptedQuestInfo.data.questNo.ToString())
                .Append(")")
                .Append("\n")
                .Append("keys in dictionaly:(");
            foreach (QuestNo qNo in m_AcceptedQuestList.Keys)
            {
                msg.Append(qNo.ToString()).Append(",");
            }
            msg.Append(")");
            Debug.LogError(msg.ToString());
            return;
        }
        m_AcceptedQuestList.Add(questNo, param.acceptedQuestInfo.questState);
        QuestBasicDataList[questNo] = param.acceptedQuestInfo.data;
        updateInternal();
    }

    /// <summary>
    /// 自動受注されたクエストの情報を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">自動受注されたクエストの情報</param>
    private void ReceiveAutoAcceptedQuests(GmsvAutoAcceptedQuests param)
    {
        foreach (AcceptedQuestInfo info in param.acceptedQuestInfos)
        {
            QuestNo questNo = info.data.questNo;
            // Basic data is written before the state check, so it is replaced even for a quest
            // that is already present.
            QuestBasicDataList[questNo] = info.data;

            // An existing entry is removed and then added again, so a batch replaces earlier
            // states instead of rejecting them. A quest that appears twice in one batch ends with
            // its last state.
            if (m_AcceptedQuestList.ContainsKey(questNo))
                m_AcceptedQuestList.Remove(questNo);

            m_AcceptedQuestList.Add(questNo, info.questState);
        }
        updateInternal();
    }

    private void LogErrorContainsKey(QuestNo questNo)
    {
        // Builds the same message as the inline duplicate checks: the rejected key, then every
        // current key, each followed by a comma.
        StringBuilder msg = new StringBuilder();
        msg.Append("Error:ArgumentException: key already present in dictionary")
            .Append("\n")
            .Append("inserted key:(")
            .Append(questNo.ToString())
            .Append(")")
            .Append("\n")
            .Append("keys in dictionaly:(");
        foreach (QuestNo qNo in m_AcceptedQuestList.Keys)
        {
            msg.Append(qNo.ToString()).Append(",");
        }
        msg.Append(")");
        Debug.LogError(msg.ToString());
    }

    /// <summary>
    /// 受注中のクエストの情報変化通知を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">受注中のクエストの情報変化通知</param>
    private void ReceiveUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify param)
    {
        QuestNo questNo = param.acceptedQuestInfo.data.questNo;
        // A change notice for a quest that is not accepted is logged and dropped, so an unknown
        // quest is never added through this path.
        if (!m_AcceptedQuestList.ContainsKey(questNo))
        {
            Debug.LogError(string.Format("qusetNo({0}) is not accepted in ReceiveUpdateAcceptedQuestInfoNotify",questNo));
            return;
        }
        QuestState state = param.acceptedQuestInfo.questState;
        m_AcceptedQuestList[questNo] = state;
        QuestBasicDataList[questNo] = param.acceptedQuestInfo.data;
        updateInternal();
    }

    /// <summary>
    /// クエストのクリア可能の判定が変更された時の通知受信を受けたらクエストのクリア判定を更新
    /// </summary>
    /// <param name="param">クエストのクリア可能の判定の通知のパラメータ</param>
    private void ReceiveClearableQuestNotify(GmsvClearableQuestNotify param)
    {
        // State 判定を取っていないので独自処理しない
        updateInternal();
    }
}
