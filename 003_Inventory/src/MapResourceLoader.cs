/*
 * Loads map geometry for a MapDataId through one DoLoad coroutine, which LoadAsync wraps in a Task
 * and BeginLoad runs as a background coroutine with a completion callback.
 */
using Aiming.IteratorTasks;
using System;
using SolteRex;
using UnityEngine;

// Loaderを継承しているImplementationは、すべてAssetBundleLoaderをGameObjectに持っていないといけないとする
[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class MapResourceLoader : Loader
{
    private int loadCount;

    public override bool Loading { get { return this.loadCount != 0; } }

    public static MapResourceLoader Instance { get; private set; }

    void Awake()
    {
        // A second instance throws here, so Instance keeps pointing at the first one created.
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

    public Task<MapGeometry> LoadAsync(MapDataId id)
    {
        return new Task<MapGeometry>(a => this.DoLoad(id, a));
    }

    public void BeginLoad(MapDataId id, Action<MapGeometry> onLoadComplete)
    {
        this.StartBackgroundCoroutine(this.DoLoad(id, onLoadComplete));
    }
}
