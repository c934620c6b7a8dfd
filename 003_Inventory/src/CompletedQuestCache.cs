/*
 * Keeps the list of quests the player has cleared, worked out from the server's clear-flag bit
 * array, as one global object. Load sends a cache request and waits until
 * ReceiveQuestClearFlagListForCache marks the load as done. Flag notices rebuild the list at any
 * time, and a reward reply forces a full reload. Each rebuild raises the update event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class CompletedQuestCache : MonoBehaviour
{
    public const string OBJECT_NAME = "CompletedQuestCache";

	public event Action update = delegate { };

    private static CompletedQuestCache _instance;

    /// <summary>
    /// Stays null until the first flag array arrives, and each rebuild replaces the whole
    /// collection.
    /// </summary>
    public ReadOnlyCollection<QuestNo> CompletedQuestList
    {
        get;
        private set;
    }

    public static Task<CompletedQuestCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject<CompletedQuestCache>(_instance, OBJECT_NAME);
        if (forceInvalidate)
        {
            _instance.done = false;
        }
        return new Task(_instance.DoLoad()).Select(() => _instance);
    }

    // イベント登録
    void Awake()
    {
        CGmClCli cli = CGmClCli.Instance;

        cli.OnRecvGmsvQuestClearFlagNotify += ReceiveQuestClearFlagList;
        cli.OnRecvGmsvQuestClearFlagForCache += ReceiveQuestClearFlagListForCache;
        cli.OnRecvGmsvReceiveQuestRewardReply += ReceiveQuestRewardReply;
    }

    // イベント解除
    void OnDestroy()
    {
        CGmClCli cli = CGmClCli.Instance;

        cli.OnRecvGmsvQuestClearFlagNotify -= ReceiveQuestClearFlagList;
        cli.OnRecvGmsvQuestClearFlagForCache -= ReceiveQuestClearFlagListForCache;
        cli.OnRecvGmsvReceiveQuestRewardReply -= ReceiveQuestRewardReply;
        _instance = null;
    }

    private bool done;
    private bool loading;

    /// <summary>
    /// Uses the same single-request scheme as the accepted-quest cache: the request is sent only
    /// when the list is not already loaded and no request is pending, and later callers wait on the
    /// same loading flag.
    /// </summary>
    private IEnumerator DoLoad()
    {
        if (!done && !loading)
        {
            var cli = CGmClCli.Instance;
            cli.sendGmsvQuestClearFlagRequestForCache(new GmsvQuestClearFlagRequestForCache());
            loading = true;
        }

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
    /// Bit index maps to array element index / 64 and bit index % 64 within it, starting from the
    /// least significant bit. For example, index 70 reads element 1, bit 6.
    /// </summary>
    private bool GetQuestClearState(int index, int length, ulong[] questClearFlag)
    {
        // The caller always passes a length equal to the total bit count, so this check only
        // guards against direct misuse.
        if (index >= length)
        {
            throw new Exception("index is out of range(" + index + ")");
        }

        int arrayNo = index / ((int)sizeof(ulong) * 8);
        int bitNo = index % ((int)sizeof(ulong) * 8);
        return 0 != (questClearFlag[arrayNo] & (1UL << bitNo));
    }

    private void CalcClearedQuestList(ulong[] questClearFlag)
    {
        // Each ulong holds 64 quests, so two elements give indexes 0 to 127. An empty array gives
        // an empty list.
        int length = questClearFlag.Length * ((int)sizeof(ulong) * 8);
        List<QuestNo> list = new List<QuestNo>();

        for (int index = 0; index < length; ++index)
        {
            if (GetQuestClearState(index, length, questClearFlag))
                list.Add(new QuestNo((ushort)index));
        }

        CompletedQuestList = list.AsReadOnly();
    }

    /// <summary>
    /// クリアしたクエストの一覧を受け取ったらクリア済みリストを更新
    /// </summary>
    /// <param name="param">実行したクエストのフラグリスト</param>
    private void ReceiveQuestClearFlagList(GmsvQuestClearFlagNotify param)
    {
        CalcClearedQuestList(param.questClearFlag);
        updateInternal();
    }

    /// <summary>
    /// クリアしたクエストの一覧を受け取ったらクリア済みリストを更新
    /// </summary>
    /// <param name="param">実行したクエストのフラグリスト</param>
    private void ReceiveQuestClearFlagListForCache(GmsvQuestClearFlagForCache param)
    {
        CalcClearedQuestList(param.questClearFlag);
        updateInternal();

        // These flags are set after subscribers have run, which lets DoLoad stop waiting on its
        // next frame.
        done = true;
        loading = false;
    }

    /// <summary>
    /// クエストクリア報酬受取応答を受け取ったら受注リストを更新
    /// </summary>
    /// <param name="param">クエストクリア報酬受取応答情報</param>
    private void ReceiveQuestRewardReply(GmsvReceiveQuestRewardReply param)
    {
        Load(true).RunInGlobalContext();
    }

}
