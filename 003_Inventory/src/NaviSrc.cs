/*
 * Wraps one navigation table row as a read-only NaviSrc, and runs a singleton loader whose Find
 * looks NaviSrc up by NaviId. The loader registers itself in Instance on Awake and starts DoLoad
 * in the background on the first OnBeforeLoadLevel event.
 */
using UnityEngine;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

public sealed class NaviSrc {
    public NaviSrc(t_NaviDataCli src) {
        Id = src.naviId;
        NaviType = src.naviType;
        // The row's packed uint is read as upper/middle/lower bytes by MulId.
        NaviTypeId = new MulId(src.naviTypeId);
        TutorialCompletionReport = src.tutorialCompletionReport;
    }

    public NaviId Id {
        get;
        private set;
    }

    public e_NaviType NaviType {
        get;
        private set;
    }

    public MulId NaviTypeId {
        get;
        private set;
    }

    public TutorialCompletionReport TutorialCompletionReport {
        get;
        private set;
    }
}

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class NaviLoader : Loader {
    bool loading = false;

    public override bool Loading {
        get { return loading; }
    }

    public static NaviLoader Instance {
        get;
        private set;
    }

    Dictionary<NaviId, NaviSrc> table;

    public NaviSrc Find(NaviId id)
    {
        // When the id is missing, the callback logs a warning, except for Zero and Invalid
        // (0xffffffff), which are looked up quietly.
        return table.GetOrDefault(id, () => {
            if(id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value) {
                Debug.LogWarning("can't find NaviSrc:" + id);
            }
        });
    }

    void Awake()
    {
        if(Instance != null) {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }
}
