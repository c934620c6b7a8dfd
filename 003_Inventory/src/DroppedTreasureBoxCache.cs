/*
 * Keeps one process-wide game object that caches the dropped treasure boxes sent by the server.
 * Load finds or creates it and sends a request only when nothing has been received yet and none is
 * pending. It returns a task that finishes once a sync arrives. Every sync, whether requested or
 * not, replaces the contents and raises update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;
using UnityEngine;


public sealed class DroppedTreasureBoxCache : MonoBehaviour
{
    public CTreasureBox droppedTreasureBoxes { get; private set; }

    public const string OBJECT_NAME = "DroppedTreasureBoxCache";
    static DroppedTreasureBoxCache _instance;

    bool done = false;
    bool loading = false;

    Action<DroppedTreasureBoxCache> _update = _ => { };

    public static Task<DroppedTreasureBoxCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, OBJECT_NAME);
        // forceInvalidate clears done, so DoLoad sends a fresh request even after an earlier load
        // succeeded.
        if (forceInvalidate)
        {
            _instance.done = false;
        }
        Task t = new Task(_instance.DoLoad());
        return t.Select(() => _instance);
    }

    public event Action<DroppedTreasureBoxCache> update
    {
        add { _update += value; }
        remove { _update -= value; }
    }

    void Awake()
    {
        var gmClCli = CGmClCli.Instance;
        gmClCli.OnRecvGmsvSyncDroppedTreasureBoxes += OnRecvDroppedTreasureBox;
        droppedTreasureBoxes = new CTreasureBox();
    }

    void OnDestroy()
    {
        var gmClCli = CGmClCli.Instance;
        gmClCli.OnRecvGmsvSyncDroppedTreasureBoxes -= OnRecvDroppedTreasureBox;
        _instance = null;
    }

    void OnRecvDroppedTreasureBox(GmsvSyncDroppedTreasureBoxes param)
    {
        droppedTreasureBoxes.ReceiveOperation(param.m_TreasureBoxes);
        updateInternal();
        // Setting loading to false here is what ends the wait loop in DoLoad on its next frame.
        done = true;
        loading = false;
    }

    IEnumerator DoLoad()
    {
        // A second Load while a request is pending skips sending and waits for the same response.
        if (!done && !loading)
        {
            CGmClCli.Instance.sendGmsvDroppedTreasureBoxesRequest(new GmsvDroppedTreasureBoxesRequest());
            loading = true;
        }
        while (loading)
        {
            yield return null;
        }
    }

    void updateInternal()
    {
        _update(this);
    }

}
