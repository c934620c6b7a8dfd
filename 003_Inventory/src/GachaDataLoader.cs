/*
 * Holds gacha URL data keyed by GachaId as a scene-wide singleton. It fills the data once, in the
 * background, when the first level load begins, and gives Empty instead of failing when an id is
 * missing.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class GachaDataLoader : Loader
{
    public static GachaDataLoader Instance { get; private set; }
    Dictionary<GachaId, GachaSrcData> table;

    bool loading;
    public override bool Loading
    {
        get { return loading; }
    }

    public GachaSrcData Find(GachaId id)
    {
        // Ids that are not found log a warning and yield the shared Empty record instead of null.
        return table.GetOr(id, GachaSrcData.Empty, () => Debug.LogWarning("can't find GachaSrcData:" + id));
    }

    void Awake()
    {
        if (Instance != null)
        {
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

    void StartLoad(string _)
    {
        // Unsubscribes first so the data is loaded only once, on the first level load.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }
}
