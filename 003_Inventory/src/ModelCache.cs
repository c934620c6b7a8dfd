/*
 * Loads and caches MeshResource objects, each a model GameObject with an optional material and
 * mesh info, keyed by asset bundle id. LoadAsync tracks the id in loadings for the Loading flag
 * and asks the caching table, which runs a MeshResourceAssetAsyncLoader. That loader reads the
 * bundle and, when the bundle holds a meshinfo asset, uses it to pick the model name and to fetch
 * the material through MaterialCache. It then loads the model and soft-unloads the bundle.
 * MeshResource.Instantiate clones the model and applies the material.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(MainSystem))]
public sealed class ModelCache : Loader
{
    public override bool Loading { get { return this.loadings.Any(); } }

    public static ModelCache Instance { get; private set; }

    private ResourceCachingTable<MulId, MeshResource> cache;

    private HashSet<MulId> loadings = new HashSet<MulId>();


    void Awake()
    {
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;
        // The table gets only the load function here and no alive check.
        this.cache = new ResourceCachingTable<MulId, MeshResource>(50, this.LoadMeshResourceAsset, null);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public Task<MeshResource> LoadAsync(MulId id)
    {
        // A null or zero id returns a finished task with null and is not tracked.
        if (id == null || id == MulId.Zero)
        {
            return Task.Return<MeshResource>(null);
        }

        if (!this.loadings.Contains(id))
        {
            this.loadings.Add(id);
        }

        // The id leaves loadings when the cache load completes, and Loading turns false once no
        // ids remain.
        return this.cache.Load(id).OnComplete(_ =>
        {
            this.loadings.Remove(id);
        });
    }

    private Task<MeshResource> LoadMeshResourceAsset(MulId id)
    {
        MeshResourceAssetAsyncLoader mrb = new MeshResourceAssetAsyncLoader(id);
        return mrb.LoadAsync();
    }

    private class MeshResourceAssetAsyncLoader
    {
        private MulId targetId;
        private MeshResource loadedResource;

        public MeshResourceAssetAsyncLoader(MulId targetId)
        {
            this.targetId = targetId;
        }

        private IEnumerator LoadInternal()
        {
            if (targetId == MulId.Zero)
            {
                yield break;
            }

            var task = MirrorzExtensions.ThrowOnError(AssetBundleLoader.Instance.LoadAsync(targetId));
            while (task.MoveNext())
            {
                yield return task.Current;
            }

            if (task.Result == null)
            {
                yield break;
            }

            var res = new MeshResource();

            res.Id = targetId;
            // Default model name, used when the bundle has no meshinfo asset.
            var modelName = res.Id.ToString() + ".bone";
            if (task.Result.Contains("meshinfo"))
            {
                var r = task.Result.LoadAssetAsync("meshinfo", typeof(CMeshInfo));
                while (!r.isDone)
                {
                    yield return r;
                }

                // A missing meshinfo asset logs an error and ends the load, leaving loadedResource
                // null.
                if (r.asset == null)
                {
                    Debug.LogError("load failed: " + res.Id.ToString());
                    yield break;
                }

                res.MeshInfo = r.asset as CMeshInfo;

                // With mesh info present the name comes from m_meshId instead: an m_meshId of 7
                // gives the MulId 7 string plus .mdl, replacing the .bone name.
                modelName = new MulId((uint)res.MeshInfo.m_meshId).ToString() + ".mdl";

                var info = res.MeshInfo;

                // The material is built from this same bundle, targetId, using the shader and
                // texture ids from the mesh info, and a null material ends the load with no
                // result.
                var t = MirrorzExtensions.ThrowOnError(MaterialCache.Instance.LoadAsync(new MulId((uint)info.m_materialId), targetId,
                    info.m_sShader, info.m_aTextureId));
                while (t.MoveNext())
                {
                    yield return task.Current;
                }

                if (t.Result == null)
                {
                    yield break;
                }

                res.Material = t.Result;
            }

            // If the expected model asset is absent, the first GameObject in the bundle is used,
            // and if there is none, GameObject stays null.
            if (task.Result.Contains(modelName))
            {
                var r = task.Result.LoadAssetAsync(modelName, typeof(GameObject));
                while (!r.isDone)
                {
                    yield return r;
                }

                if (r.asset == null)
                {
                    Debug.LogError("load failed: " + res.Id.ToString());
                    yield break;
                }

                res.GameObject = r.asset as GameObject;
            }
            else
            {
                // メッシュ情報を持たないModelは特殊アセットの類なので、
                // GameObjectを全部読み込んで無理やり持たせる、とかやってもいいかもしれない
                var o = task.Result.LoadAllAssets<GameObject>().FirstOrDefault();
                if (o != null)
                {
                    res.GameObject = o;
                }
            }

            this.loadedResource = res;
            // The bundle is soft-unloaded only after the mesh info, material and model have been
            // read from it.
            AssetBundleLoader.Instance.SoftUnload(targetId);
        }

        public Task<MeshResource> LoadAsync()
        {
            var continuation = new Task(this.LoadInternal());
            // Returns the stored resource after LoadInternal finishes, or null if it stopped
            // early.
            return continuation.ContinueWithTask(() => Task.Return<MeshResource>(this.loadedResource));
        }
    }
}

public class MeshResource
{
    public MeshResource()
    {
    }

    public MulId Id { get; set; }

    public GameObject GameObject { get; set; }

    public Material Material { get; set; }
    public CMeshInfo MeshInfo { get; set; }

    public GameObject Instantiate()
    {
        var g = UnityExtensions.Instantiate(this.GameObject);

        // Without a material, the clone keeps the materials it came with.
        if (this.Material == null)
        {
            return g;
        }

        // Only the root object's Renderer is checked, so child renderers and renderers of other
        // types keep their own material.
        var skinnedMeshRenderer = g.GetComponent<Renderer>() as SkinnedMeshRenderer;
        var meshRenderer = g.GetComponent<Renderer>() as MeshRenderer;

        if (skinnedMeshRenderer != null)
        {
            skinnedMeshRenderer.GetComponent<Renderer>().material = this.Material;
        }
        else if (meshRenderer != null)
        {
            meshRenderer.GetComponent<Renderer>().material = this.Material;
        }

        return g;
    }
}
