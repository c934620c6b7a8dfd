using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;
using UnityEngine;


/// <summary>
/// Scene-persistent cache of the player's own treasure boxes; it loads the same way as
/// DroppedTreasureBoxCache.
/// </summary>
public sealed class HavingTreasureBoxCache : MonoBehaviour
{
    public CTreasureBox havingTreasureBoxes { get; private set; }

    public const string OBJECT_NAME = "HavingTreasureBoxCache";
    static HavingTreasureBoxCache _instance;

    bool done = false;
    bool loading = false;

    Action<HavingTreasureBoxCache> _update = _ => { };

    public static Task<HavingTreasureBoxCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, OBJECT_NAME);
        if (forceInvalidate)
        {
            // Only done is reset; a request already in flight is not sent again.
            _instance.done = false;
        }
        Task t = new Task(_instance.DoLoad());
        return t.Select(() => _instance);
    }

    public event Action<HavingTreasureBoxCache> update
    {
        add { _update += value; }
        remove { _update -= value; }
    }

    void Awake()
    {
        var gmClCli = CGmClCli.Instance;
        gmClCli.OnRecvGmsvSyncHavingTreasureBoxes += OnRecvHavingTreasureBox;
        havingTreasureBoxes = new CTreasureBox();
    }

    void OnDestroy()
    {
        var gmClCli = CGmClCli.Instance;
        gmClCli.OnRecvGmsvSyncHavingTreasureBoxes -= OnRecvHavingTreasureBox;
        _instance = null;
    }

    void OnRecvHavingTreasureBox(GmsvSyncHavingTreasureBoxes param)
    {
        havingTreasureBoxes.ReceiveOperation(param.m_TreasureBoxes);
        updateInternal();
        // done is set after listeners run, so a listener calling Load here waits instead of
        // sending a new request.
        done = true;
        loading = false;
    }

    IEnumerator DoLoad()
    {
        // Sends at most one request; later callers wait on the same reply.
        if (!done && !loading)
        {
            CGmClCli.Instance.sendGmsvHavingTreasureBoxesRequest(new GmsvHavingTreasureBoxesRequest());
            loading = true;
        }
        // With no reply from the server this loop never ends.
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
