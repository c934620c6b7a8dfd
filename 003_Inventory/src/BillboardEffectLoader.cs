/*
 * Builds one billboard renderer and generator per atlas from a single asset bundle. Each generator
 * is registered with EffectGenerator for its animation ids, and all animations are exposed in one
 * dictionary. The bundle's textures are indexed first so each atlas record can find its texture by
 * id. OnDestroy destroys the renderers' GameObjects.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;

/// <summary>
/// ビルボードエフェクト
/// </summary>
[RequireComponent(typeof(AssetBundleLoader))]
public sealed class BillboardEffectLoader : Loader
{
    public static BillboardEffectLoader Instance { get; private set; }

    public Dictionary<EffectId, BillboardAnimation> Animations { get; private set; }
    private Dictionary<MulId, BillboardEffectGenerator> table=new Dictionary<MulId,BillboardEffectGenerator>();
    private bool loading;

    public override bool Loading { get { return this.loading; } }

    private void Awake()
    {
        if (Instance != null) throw new DuplicatedSingletonInstanceException();
        Instance = this;
    }

    private void OnDestroy()
    {
        foreach (var r in table.Values.Select(g => g.Renderer).DropNull())
        {
            Destroy(r.gameObject);
        }
        table.Clear();
        Instance = null;
    }

    private void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    private void StartLoad(string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        // Set before the coroutine starts, so Loading is already true when this handler returns.
        this.loading = true;
        StartBackgroundCoroutine(DoLoad());
    }

    private IEnumerator DoLoad()
    {
        try
        {
            var t = AssetBundleLoader.Instance.LoadAsync(loadTaskKey);
            while (t.ThrowIfError().MoveNext()) yield return t.Current;
            var textureMap = new Dictionary<MulId, Texture>();
            foreach (var texture in t.Result.LoadAllAssets<Texture>())
            {
                // Texture names are turned into ids with MulId.AssetIdToInt so they can be matched
                // against each record's m_texid.
                var textureId = new MulId((uint)MulId.AssetIdToInt(texture.name));
                textureMap[textureId] = texture;
            }
            var factory = BillboardRendererFactory.Instance;
            foreach (var bin in t.Result.LoadAllAssets<CSerializableScript>())
            {
                var data = t_BillboardEffectData.Unpack(bin.m_buffer);
                var atlasId = new MulId(data.m_texid);
                // An atlas with no texture in the map gets GetOrDefault's result instead of
                // failing here.
                var renderer = factory.CreateBaseRenderer(0, atlasId, Shader.Find(data.m_shader), textureMap.GetOrDefault(atlasId), null);
                var generator = new BillboardEffectGenerator(renderer);
                renderer._animations = data.m_aAnimation
                    .Select(a => new BillboardAnimation(atlasId, a))
                    .ToDictionary(a => a.Id);
                // A later record with the same atlas id replaces the earlier entry in table.
                this.table[atlasId] = generator;
                EffectGenerator.Instance.AddGenerator(renderer._animations.Keys, generator);
            }
            // Built from table only after all records are processed. An effect id present in two
            // atlases makes ToDictionary throw.
            this.Animations = this.table.Values
                .SelectMany(g => g.Renderer._animations.Values)
                .ToDictionary(a => a.Id);
        }
        finally
        {
            // Runs whether loading succeeded or threw, so Loading returns to false.
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            this.loading = false;
        }
    }
}
