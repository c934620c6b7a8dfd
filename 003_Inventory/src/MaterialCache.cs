/*
 * Builds and caches materials from a shader name, an asset bundle and up to two texture ids.
 * LoadAsync records these details per material id and then asks the caching table. The table's
 * load function, LoadMaterialAsset, reads the details back and runs a
 * MaterialResourceAssetAsyncLoader. That loader waits for the shader and the bundle, creates the
 * material, fills its texture slots and then soft-unloads the bundle. The entry is removed when
 * the cache load completes, and Loading stays true while any entry remains.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;
using Math = System.Math;

[RequireComponent(typeof(ShaderCache))]
[RequireComponent(typeof(MainSystem))]
public sealed class MaterialCache : Loader
{
    public override bool Loading
    {
        get
        {
            // Concurrent Accessを考慮していないのでたぶんダメ
            return this.loadingInforamtions.Any();
        }
    }

    public static MaterialCache Instance { get; private set; }

    private ResourceCachingTable<MulId, Material> cache;

    private Dictionary<MulId, MaterialInformationForLoading> loadingInforamtions
        = new Dictionary<MulId, MaterialInformationForLoading>();

    void Awake()
    {
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;
        // LoadMaterialAsset is the table's load function and CheckMaterialAlive its check, which
        // treats a null or destroyed Material as not alive.
        this.cache = new ResourceCachingTable<MulId, Material>(50, this.LoadMaterialAsset,
            CheckMaterialAlive);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public Task<Material> LoadAsync(MulId id, MulId assetBundleId, string shaderName, int[] textureId)
    {
        // A null or zero id yields an already finished task with a null material, and nothing is
        // recorded.
        if (id == null || id == MulId.Zero)
        {
            return Task.Return<Material>(null);
        }

        // For a repeated id the first caller's bundle, shader and textures are kept, and later
        // arguments for the same id are ignored.
        if (!this.loadingInforamtions.ContainsKey(id))
        {
            this.loadingInforamtions.Add(id, new MaterialInformationForLoading
            {
                AssetBundleId = assetBundleId,
                ShaderName = shaderName,
                TextureId = textureId,
            });
        }

        return this.cache.Load(id).OnComplete(_ =>
        {
            this.loadingInforamtions.Remove(id);
        });
    }

    private static bool CheckMaterialAlive(Material material)
    {
        return material != null;
    }

    private Task<Material> LoadMaterialAsset(MulId id)
    {
        MaterialInformationForLoading info;
        // Without details registered by LoadAsync there is nothing to build from, so the result is
        // null.
        if (id == MulId.Zero || !this.loadingInforamtions.TryGetValue(id, out info))
        {
            return Task.Return<Material>(null);
        }

        var loader = new MaterialResourceAssetAsyncLoader(info);
        return loader.LoadAsync();
    }

    private class MaterialInformationForLoading
    {
        public MulId AssetBundleId;
        public string ShaderName;
        public int[] TextureId;
    }

    private class MaterialResourceAssetAsyncLoader
    {
        private static string[] textureKindNames = new string[] { "_MainTex", "_SubTex" };

        private MaterialInformationForLoading info;
        private Material loadedResource;

        public MaterialResourceAssetAsyncLoader(MaterialInformationForLoading loadingInformation)
        {
            this.info = loadingInformation;
        }

        private IEnumerator LoadInternal()
        {
            var loadShaderTask = ShaderCache.Instance.LoadAsync(this.info.ShaderName);
            var loadAssetTask = AssetBundleLoader.Instance.LoadAsync(this.info.AssetBundleId);
            var textureIds = this.info.TextureId;

            // Shader and bundle load together, and forwarding each Current lets the enclosing task
            // wait until both are done.
            var loadTask = MirrorzExtensions.ThrowOnError(Task.WhenAllTask(new Task[] { loadShaderTask, loadAssetTask }));
            while (loadTask.MoveNext())
            {
                yield return loadTask.Current;
            }

            // If either dependency came back null, the iterator ends with loadedResource still
            // null, which LoadAsync then returns.
            if (loadShaderTask.Result == null || loadAssetTask.Result == null)
            {
                yield break;
            }

            var assetBundle = loadAssetTask.Result;
            var material = new Material(loadShaderTask.Result);

            // Slot i uses textureKindNames[i], so at most two textures are set: with TextureId {0,
            // 5} only index 1 runs, loading the asset named after MulId 5 into _SubTex, and any
            // third entry is ignored.
            for (int i = 0; i < Math.Min(textureIds.Length, textureKindNames.Length); i++)
            {
                if (textureIds[i] == 0)
                {
                    continue;
                }

                var textureName = new MulId((uint)textureIds[i]).ToString();
                var propertyName = textureKindNames[i];

                var request = assetBundle.LoadAssetAsync<Texture>(textureName);
                while (!request.isDone)
                {
                    yield return request;
                }

                material.SetTexture(propertyName, (Texture)request.asset);
            }

            this.loadedResource = material;
            // The bundle is soft-unloaded only after every texture request has finished reading
            // from it.
            AssetBundleLoader.Instance.SoftUnload(this.info.AssetBundleId);
        }

        public Task<Material> LoadAsync()
        {
            // The continuation runs after LoadInternal completes and returns whatever it stored,
            // which is null on any early exit.
            var continuation = new Task(this.LoadInternal());
            return continuation.ContinueWithTask(() => Task.Return<Material>(this.loadedResource));
        }
    }
}
