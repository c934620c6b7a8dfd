/*
 * Loads icon atlases, UV rects, per-icon sizes and billboard renderers from asset bundles once,
 * then answers lookups by icon type and id. Start hooks the level-load event, and the first such
 * event runs DoLoad. DoLoad fills the per-type tables in a set order: icon_data creates each
 * type's entries, iconsize_data then writes sizes into those entries, and last, renderers are
 * built for the billboard types. The getters index the tables by type directly, so DoLoad must
 * already have created that type's entry.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using System.Collections.Generic;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class IconDataLoader : Loader
{
	/// <summary>
	/// Maps asset names in the icon_data bundle to icon types, with a prefixed and an unprefixed
	/// spelling for each type. DoLoad indexes this table directly, so an asset with any other name
	/// throws KeyNotFoundException and ends the load.
	/// </summary>
	static readonly Dictionary<string, e_IconType> m_IconTypeNameTable = new Dictionary<string, e_IconType>
	{
		{ "bItem",			e_IconType.Item },
		{ "bSkill",			e_IconType.Skill },
		{ "bMap",			e_IconType.Map },
		{ "bTreasureBox",	e_IconType.TreasureBox },
		{ "bGacha",			e_IconType.Gacha },
		{ "bMini",			e_IconType.Mini },
		{ "bShop",			e_IconType.Shop },
		{ "bBoss",			e_IconType.Boss },
		
		{ "Item",			e_IconType.Item },
		{ "Skill",			e_IconType.Skill },
		{ "Map",			e_IconType.Map },
		{ "TreasureBox",	e_IconType.TreasureBox },
		{ "Gacha",			e_IconType.Gacha },
		{ "Mini",			e_IconType.Mini },
		{ "Shop",			e_IconType.Shop },
		{ "Boss",			e_IconType.Boss },
	};

	/// <summary>
	/// Fallback sizes for ids that have no iconsize_data entry. GetIconSize doubles them, so an
	/// Item icon with no entry comes out as 64x64. Map falls back to zero size.
	/// </summary>
	static readonly Dictionary<ValueWrapper<e_IconType>, Vector2> m_DefaultSize = new Dictionary<ValueWrapper<e_IconType>, Vector2>
	{
		{new ValueWrapper	<e_IconType>(e_IconType.Item),		new Vector2(32, 32) },
		{new ValueWrapper	<e_IconType>(e_IconType.Skill),		new Vector2(40, 40) },
		{new ValueWrapper	<e_IconType>(e_IconType.Map),		new Vector2(0, 0) },
		{new ValueWrapper	<e_IconType>(e_IconType.TreasureBox),new Vector2(32, 32) },
		{new ValueWrapper	<e_IconType>(e_IconType.Gacha),		new Vector2(32, 32) },
		{new ValueWrapper	<e_IconType>(e_IconType.Mini),		new Vector2(12, 12) },
		{new ValueWrapper	<e_IconType>(e_IconType.Shop),		new Vector2(16, 16) },
		{new ValueWrapper	<e_IconType>(e_IconType.Boss),		new Vector2(52, 52) },
	};

	/// <summary>
	/// True only between entering and leaving the global load task inside DoLoad.
	/// </summary>
	bool loading;
	/// <summary>
	/// Per type, atlases in texture order, so an icon's textureIndex is its position in the list.
	/// </summary>
	Dictionary<ValueWrapper<e_IconType>, List<UIAtlas>> m_Atlases = new Dictionary<ValueWrapper<e_IconType>, List<UIAtlas>>();
	Dictionary<UIAtlas, IconBillboardRenderer> m_BillboardRenderers = new Dictionary<UIAtlas, IconBillboardRenderer>();
	Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, int>> m_Indices = new Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, int>>();
	Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, Rect>> m_Rects = new Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, Rect>>();
	Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, Vector2>> m_Sizes = new Dictionary<ValueWrapper<e_IconType>, Dictionary<MulId, Vector2>>();
	/// <summary>
	/// Icon types that get billboard renderers in DoLoad. Only Item is listed, so other types get
	/// no renderer.
	/// </summary>
	static readonly List<ValueWrapper<e_IconType>> m_creatingBillboardIconTypes = new List<ValueWrapper<e_IconType>>
	{
		new ValueWrapper<e_IconType>(e_IconType.Item),
	};

	public override bool Loading
	{
		get
		{
			return loading;
		}
	}

	public static IconDataLoader Instance { get; private set; }


	public Rect GetUVFromIconId(e_IconType type, MulId id)
	{
		// A missing id yields a zero rect. The warning is skipped for Zero and Invalid ids. A type
		// that was never loaded throws on the outer lookup.
		return m_Rects[new ValueWrapper<e_IconType>(type)].GetOr(id, new Rect(0, 0, 0, 0), () =>
		{
			if (id != MulId.Zero && id != MulId.Invalid)
				Debug.LogWarning ("can't find uv:type:" + type + " id:" + id);
		});
	}

	public Vector2 GetIconSize(e_IconType type, MulId id)
	{
		// Example: a Skill id with no size entry gives 40x40 times 2, which is 80x80.
		return m_Sizes[new ValueWrapper<e_IconType>(type)].GetOr(id, m_DefaultSize[new ValueWrapper<e_IconType>(type)]) * 2;
	}
	
	public UIAtlas GetAtlas(e_IconType iconType, MulId iconId)
	{
		// A missing id falls back to index 0, the type's first atlas, so the caller still gets a
		// texture.
		int index = m_Indices[new ValueWrapper<e_IconType>(iconType)].GetOr(iconId, 0, () =>
		{
			if (iconId != MulId.Zero && iconId != MulId.Invalid)
				Debug.LogWarning ("can't find atlas:type:" + iconType + " id:" + iconId);
		});
		return m_Atlases[new ValueWrapper<e_IconType>(iconType)][index];
	}
	
	public IconBillboardRenderer GetBillboardRenderer(e_IconType iconType, MulId iconId)
	{
		// Renderers exist only for atlases of the billboard types, so other types get the
		// GetOrDefault default.
		return m_BillboardRenderers.GetOrDefault(GetAtlas(iconType, iconId));
	}


	void Awake()
	{
		// Only one loader may exist; a second component throws instead of replacing the first.
		if (Instance)
			throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}

	void OnDestroy()
	{
		// The renderer objects were marked DontDestroyOnLoad, so they would outlive this loader
		// unless destroyed here. The Unity null check skips ones that are already gone.
		foreach (IconBillboardRenderer i in m_BillboardRenderers.Values)
		{
			if (i)
				GameObject.Destroy(i.gameObject);
		}
		Instance = null;
	}
	
	void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
	}
	
	void StartLoad(string a)
	{
		// Unsubscribing on the first event makes the load run only once.
		MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
		StartBackgroundCoroutine(DoLoad());
	}

	IEnumerator DoLoad()
	{
		try
		{
			yield return AssetBundleLoader.Instance.EnterGlobalLoadTask();
			// Set only after the global load task has been entered. The finally block clears it
			// again even if a step throws.
			loading = true;

			Task<AssetBundle> loadIconTask = AssetBundleLoader.Instance.LoadAssetBundle("icon_data");

			yield return loadIconTask.Wait();
			CIconData[] iconData = loadIconTask.Result.LoadAllAssets<CIconData>();
			foreach (CIconData data in iconData)
			{
				e_IconType type = m_IconTypeNameTable[data.name];
				// Several assets can map to one type, for example the prefixed and unprefixed
				// names. Their entries then merge into one set of tables, and later ids overwrite
				// earlier ones.
				if(!m_Atlases.ContainsKey(new ValueWrapper<e_IconType>(type)))
				{
					m_Atlases[new ValueWrapper<e_IconType>(type)] = new List<UIAtlas>();
					m_Indices[new ValueWrapper<e_IconType>(type)] = new Dictionary<MulId, int>();
					m_Rects[new ValueWrapper<e_IconType>(type)] = new Dictionary<MulId, Rect>();
					m_Sizes[new ValueWrapper<e_IconType>(type)] = new Dictionary<MulId, Vector2>();
				}

				foreach (CIconDataOne one in data.m_cIconData)
				{
					m_Rects[new ValueWrapper<e_IconType>(type)][new MulId((uint)one.iconId)] = one.uv;
					m_Indices[new ValueWrapper<e_IconType>(type)][new MulId((uint)one.iconId)] = one.textureIndex;
				}
				// One atlas per texture, in order, so textureIndex picks the atlas.
				foreach (Texture2D tex in data.m_texIcons)
					m_Atlases[new ValueWrapper<e_IconType>(type)].Add(new UIAtlas { texture = tex, sprites = data.m_cIconData.Select(x => new UIAtlas.Sprite { name = new MulId((uint)x.iconId).ToString(), inner = x.uv, outer = x.uv }).ToList() });
			}

			Task<AssetBundle> loadIconSizeTask = AssetBundleLoader.Instance.LoadAssetBundle("iconsize_data");

			yield return loadIconSizeTask.Wait();
			// Reads the size list from the bundle's main asset as a CIconData.
			CIconSize[] iconSizeData = ((CIconData)loadIconSizeTask.Result.mainAsset).m_cIconSize;
			foreach (CIconSize size in iconSizeData)
			{
				// The id packs type and icon id as type times 1000000 plus icon id. For example,
				// 2000123 gives type value 2 and icon id 123. The type must already have an entry
				// from icon_data, or the indexer throws.
				MulId iconId = new MulId((uint)(size.id % 1000000));
				e_IconType iconType = (e_IconType)(size.id / 1000000);
				m_Sizes[new ValueWrapper<e_IconType>(iconType)][iconId] = new Vector2(size.width, size.height);
			}

			Task<Shader> getShaderTask = AssetBundleLoader.Instance.LoadShader("Slice");
			
			yield return getShaderTask.Wait();
			Material baseMaterial = new Material(getShaderTask.Result);
			baseMaterial.mainTexture = Texture2D.blackTexture;
			
			// Runs after all rects are loaded, so each renderer's sprite list covers every rect of
			// its type.
			foreach(KeyValuePair<ValueWrapper<e_IconType>, List<UIAtlas>> i in m_Atlases)
			{
				if(false == m_creatingBillboardIconTypes.Contains(i.Key))
					continue;
				foreach(UIAtlas atlas in i.Value)
				{
					Texture[] resultTextures = new Texture[1];
					
					Texture texture = resultTextures[0] = atlas.texture;
					GameObject billBoardRendererInstance = new GameObject("IconBillboardRenderer");
					DontDestroyOnLoad(billBoardRendererInstance);
					IconBillboardRenderer scriptInstance = billBoardRendererInstance.AddComponent<IconBillboardRenderer>();
					m_BillboardRenderers[atlas] = scriptInstance;
					
					// The sprites are named by the MulId string, the same way as the atlas sprites
					// built above.
					scriptInstance.SetSpriteList(new List<UIAtlas.Sprite>(from x in m_Rects[i.Key] select new UIAtlas.Sprite{name=x.Key.ToString(), inner=x.Value, outer=x.Value}));
					scriptInstance.textureCache = ScriptableObject.CreateInstance<IconTextureCache>();
					scriptInstance.textureCache.MainTexture = texture;
					scriptInstance.textureCache.CacheSpriteList = scriptInstance.SpriteList.ToList();
					// The cache is cloned, and the clone gets its own material from the Slice
					// shader bound to this atlas's texture. The first instance is then destroyed,
					// so the renderer keeps only the clone.
					IconTextureCache resultUITexture = ScriptableObject.Instantiate(scriptInstance.textureCache) as IconTextureCache;
					resultUITexture.Material = new Material(getShaderTask.Result);
					ScriptableObject.Destroy(scriptInstance.textureCache);
					scriptInstance.textureCache = resultUITexture;
					resultUITexture.Material.mainTexture = texture;
					scriptInstance.Material = resultUITexture.Material;
				}
			}
		}
		finally
		{
			// Runs on success and on any exception, so the global load task is always released.
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
