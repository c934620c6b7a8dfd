/*
 * Caches the quests the player may accept now, keyed by quest number, with each quest's basic
 * data, and keeps the cache in step with server replies. Load gets the shared instance through
 * FindOrCreateGlobalGameObject and returns a task that runs DoLoad. DoLoad sends one cache request
 * unless the cache is filled or a request is in flight, then yields each frame until the cache
 * reply clears loading. Both list replies rebuild the key list and raise update, an accepted quest
 * is dropped, and an accepted abandon requests the list again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using SolteRex;
using System;
using Aiming.IteratorTasks;

public sealed class AcceptableQuestCache : MonoBehaviour
{
    public const string OBJECT_NAME = "AcceptableQuestCache";

    /// <summary>
    /// Used as a sorted set: only the keys matter, and every stored value is 0.
    /// </summary>
    SortedList<QuestNo, int> m_AcceptableQuestList;

    static AcceptableQuestCache _instance;
    /// <summary>
    /// Starts with an empty handler so update() can be invoked with no subscribers.
    /// </summary>
    public event Action update = () => { };

    /// <summary>
    /// done marks a finished cache load and loading marks a request in flight, so overlapping Load
    /// calls share one request.
    /// </summary>
    bool done;
    bool loading;

    /// <summary>
    /// Builds a new list on each get, so callers receive a snapshot in quest number order.
    /// </summary>
    public ReadOnlyCollection<QuestNo> AcceptableQuestList
    {
      get
      {
          var rt = new List<QuestNo>();
          foreach( var v in m_AcceptableQuestList.Keys )
          {
              rt.Add( v );
          }
          return rt.AsReadOnly();
      }
    }

    public SortedDictionary<QuestNo, QuestBasicData> QuestBasicDataList { get; private set; }

    /// <summary>
    /// Throws KeyNotFoundException when the quest is not in the cache.
    /// </summary>
    public QuestBasicData GetQuestBasicData( QuestNo questNo ){
        return QuestBasicDataList[questNo];
    }

    public static Task<AcceptableQuestCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, OBJECT_NAME);

        // Clearing done makes DoLoad send a new request, unless one is already in flight.
        if (forceInvalidate) {
            _instance.done = false;
        }

        var load = new Task(_instance.DoLoad());
        return load.Select(() => _instance);
    }

    void Awake()
    {
        m_AcceptableQuestList = new SortedList<QuestNo, int>();
        QuestBasicDataList = new SortedDictionary<QuestNo, QuestBasicData>();
        CGmClCli.Instance.OnRecvGmsvAcceptableQuestListReply += ReceiveAcceptableQuestList;
        CGmClCli.Instance.OnRecvGmsvAcceptableQuestListForCache += ReceiveAcceptableQuestListForCache;
        CGmClCli.Instance.OnRecvGmsvAcceptQuestReply += ReceiveAcceptQuestReply;
        CGmClCli.Instance.OnRecvGmsvAbandonQuestReply += ReceiveAbandonQuestReply;
    }

    void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvAcceptableQuestListReply -= ReceiveAcceptableQuestList;
        CGmClCli.Instance.OnRecvGmsvAcceptableQuestListForCache -= ReceiveAcceptableQuestListForCache;
        CGmClCli.Instance.OnRecvGmsvAcceptQuestReply -= ReceiveAcceptQuestReply;
        CGmClCli.Instance.OnRecvGmsvAbandonQuestReply -= ReceiveAbandonQuestReply;
        _instance = null;
    }

    IEnumerator DoLoad()
    {
        if (!done && !loading)
        {
            CGmClCli.Instance.sendGmsvAcceptableQuestListRequestForCache(new GmsvAcceptableQuestListRequestForCache());
            loading = true;
        }

        while (loading)
        {
            yield return null;
        }
    }

    void updateInternal ()
    {
        update();
    }

    void ReceiveAcceptableQuestList(GmsvAcceptableQuestListReply param)
    {
        // Only the key list is cleared, so QuestBasicDataList keeps entries from earlier replies
        // until an accept removes them; SortedList.Add throws on a repeated quest number within
        // one reply.
        m_AcceptableQuestList.Clear();
        foreach (var v in param.acceptableQuestNoList)
        {
            m_AcceptableQuestList.Add ( v.questNo, 0 );
            QuestBasicDataList[v.questNo] = v;
        }
        updateInternal ();
    }

    void ReceiveAcceptableQuestListForCache(GmsvAcceptableQuestListForCache param)
    {
        m_AcceptableQuestList.Clear();
        foreach (var v in param.acceptableQuestNoList)
        {
            m_AcceptableQuestList.Add ( v.questNo, 0 );
            QuestBasicDataList[v.questNo] = v;
        }
        updateInternal ();
        // The flags are set after update fires, so a DoLoad waiting in its loop resumes on its
        // next frame.
        done = true;
        loading = false;
    }

    void ReceiveAcceptQuestReply(GmsvAcceptQuestReply param)
    {
        if (param.result == AcceptQuestResult.Accepted)
        {
            m_AcceptableQuestList.Remove ( param.questNo );
            QuestBasicDataList.Remove(param.questNo);
            updateInternal();
        }
    }

    void ReceiveAbandonQuestReply(GmsvAbandonQuestReply param)
    {
        if(param.result == AbandonQuestResult.Accepted)
        {
            //キャッシュ更新のため、受注可クエストリストを再取得リクエスト
            CGmClCli.Instance.sendGmsvAcceptableQuestListRequestForCache(new GmsvAcceptableQuestListRequestForCache());
        }
    }
}
