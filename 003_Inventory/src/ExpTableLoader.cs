/*
 * Holds the level table as a scene-wide singleton and fills it once, in the background, when the
 * first level load begins. Find is used after that load has run.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class ExpTableLoader : Loader
{
    public static ExpTableLoader Instance { get; private set; }
    List<uint> table;

    bool loading;
    public override bool Loading
    {
        get { return loading; }
    }

    public uint Find(uint NowLevel)
    {
        // Reads the entry at NowLevel - 1, so level 1 reads the first entry. The fallback passed
        // to AtOr is 0, with a warning that logs the table size and the level.
        return table.AtOr((int)NowLevel - 1, 0u, () => Debug.LogWarning($"nowLevel is illegal. table.size:{table.Count} NowLevel:{NowLevel}"));
    }

    void Awake()
    {
        if (Instance != null)
        {
            // A second loader in the scene is an error instead of silently replacing the first.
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
        // Unsubscribes before starting so the table is loaded only on the first level load.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }
}
