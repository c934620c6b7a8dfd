/*
 * Builds UIAtlas objects and UV tables for each texture type from the CUITextureData assets in the
 * balanceUITextureData bundle. Loading starts on the first level-load event after Start and runs
 * as a background coroutine. GetAtlas and GetUVFromTextureId then read the three per-type
 * dictionaries it fills, where each texture id maps to an index into that type's atlas list and to
 * a UV rect.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class UITextureDataLoader : Loader
{
    public override bool Loading { get { return loading; } }
    public static UITextureDataLoader Instance { get; private set; }

    /// <summary>
    /// Two asset names both resolve to BattleUI, so a bundle holding both would trip the
    /// duplicate-type assert.
    /// </summary>
    private static readonly Dictionary<string, e_TextureType> m_TextureTypeNameTable = new Dictionary<string, e_TextureType>()
    {
        {"bBattleUI",e_TextureType.BattleUI },
        {"BattleUI",e_TextureType.BattleUI }
    };

    /// <summary>
    /// 指定されたタイプと番号のアトラスを返します。
    /// </summary>
    public UIAtlas GetAtlas(e_TextureType Type, MulId Id)
    {
        // An unknown id falls back to index 0, the type's first atlas, and the warning is skipped
        // for Zero and Invalid. Type converts implicitly to a ValueWrapper key, and the indexer
        // throws KeyNotFoundException for a type that was never loaded.
        int index = m_Indices[Type].GetOr(Id, 0,
            () =>
            {
                if (Id != MulId.Zero && Id != MulId.Invalid)
                {
                    Debug.LogWarning(string.Format("can't find atlas:type:{0} id:{1}", Type, Id));
                }
            });
        return m_Atlases[Type][index];
    }
    /// <summary>
    /// 指定したテクスチャ番号のUV情報を返します。
    /// </summary>
    public Rect GetUVFromTextureId(e_TextureType type, MulId id)
    {
        // An unknown id gives an all-zero rect, with the same warning rule as GetAtlas.
        return m_Rects[type].GetOr(id, new Rect(0f, 0f, 0f, 0f),
            () =>
            {
                if (id != MulId.Zero && id != MulId.Invalid)
                {
                    Debug.LogWarning(string.Format("can't find uv:type:{0} id:{1}", type, id));
                }
            });
    }

    private bool loading;
    /// <summary>
    /// ValueWrapper keys hash and compare by their wrapped value, so a fresh wrapper made from an
    /// e_TextureType finds the stored entry.
    /// </summary>
    private Dictionary<ValueWrapper<e_TextureType>, List<UIAtlas>> m_Atlases = new Dictionary<ValueWrapper<e_TextureType>, List<UIAtlas>>();
    private Dictionary<ValueWrapper<e_TextureType>, Dictionary<MulId, Rect>> m_Rects = new Dictionary<ValueWrapper<e_TextureType>, Dictionary<MulId, Rect>>();
    private Dictionary<ValueWrapper<e_TextureType>, Dictionary<MulId, int>> m_Indices = new Dictionary<ValueWrapper<e_TextureType>, Dictionary<MulId, int>>();

    private void Awake()
    {
        if (Instance != null) throw new DuplicatedSingletonInstanceException();
        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// データをロードします
    /// </summary>
    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartBackgroundCoroutine(DoLoad());
    }

    /// <summary>
    /// データを読み込みます
    /// </summary>
    private System.Collections.IEnumerator DoLoad()
    {
        loading = true;
        var bundle = AssetBundleLoader.Instance.GetGlobalLoadTask("balanceUITextureData");
        try
        {
            while (!bundle.IsDone) yield return null;

            var cUITextures = bundle.Result.LoadAllAssets<CUITextureData>();
            for (int i = 0; i < cUITextures.Length; ++i)
            {
                var cUITexture = cUITextures[i];
                e_TextureType type;

                // A name missing from the table becomes TextureType_MAX, which the next assert
                // reports.
                if (!m_TextureTypeNameTable.TryGetValue(cUITexture.name, out type))
                {
                    Debug.Log(cUITexture.name + "can't convert into TextureType");
                    type = e_TextureType.TextureType_MAX;
                }
                Debug.Assert(type != e_TextureType.TextureType_MAX,
                    string.Format("PrefabName:{0} is Invalid", cUITexture.name));

                Debug.Assert(!m_Atlases.ContainsKey(type));

                // Each source texture is cloned with Object.Instantiate, so the atlases hold
                // copies.
                Texture[] textures = cUITexture.m_tex
                    .Select(x => Object.Instantiate(x))
                    .ToArray();

                // Example: an entry with texId 5 and textureIndex 1 makes GetAtlas(type, 5) return
                // the second atlas and GetUVFromTextureId(type, 5) return that entry's uv. A
                // repeated texId makes ToDictionary throw.
                m_Indices[type] = cUITexture.m_cTextureData.ToDictionary(x => new MulId((uint)x.texId), x => x.textureIndex);
                m_Rects[type] = cUITexture.m_cTextureData.ToDictionary(x => new MulId((uint)x.texId), x => x.uv);

                var atlases = m_Atlases[type] = new List<UIAtlas>();
                foreach (var texture in textures)
                {
                    UIAtlas uiAtlas = new UIAtlas();

                    // Every atlas gets a sprite for every entry of the asset, named by its MulId
                    // string, with inner and outer both set to the uv.
                    uiAtlas.sprites = cUITexture.m_cTextureData
                        .Select(x => new UIAtlas.Sprite()
                        {
                            name = new MulId((uint)x.texId).ToString(),
                            inner = x.uv,
                            outer = x.uv
                        })
                        .ToList();
                    // The cast throws InvalidCastException if a cloned texture is not a Texture2D.
                    uiAtlas.texture = (Texture2D)texture;
                    atlases.Add(uiAtlas);
                }
            }
        }
        finally
        {
            AssetBundleLoader.Instance.LeaveGlobalLoadTask();
            loading = false;
        }
    }
}
