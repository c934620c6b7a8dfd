/*
 * Loads a packed item-constants asset once on the first level-load event and keeps three lookups
 * from it: attribute kind to icon id, and item category and mastery type to message ids. The name
 * finders resolve those ids to text through MessageDataLoader's ITKI sheet. The tables stay null
 * until DoLoad has finished.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using System.Collections.Generic;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class ItemConstSrcDataLoader : Loader
{
	Dictionary<ValueWrapper<e_AttributeKind>, MulId> attributeKindIconIds;
	Dictionary<ValueWrapper<e_ItemCategory>, MessageDataId> categoryNameIds;
	Dictionary<ValueWrapper<e_MasteryType>, MessageDataId> masteryTypeNameIds;
	bool loading;

	public override bool Loading
	{
		get
		{
			return loading;
		}
	}

	public static ItemConstSrcDataLoader Instance { get; private set; }


	public MulId FindAttributeKindIconId(e_AttributeKind kind)
	{
		// A missing kind is logged and yields the GetOrDefault default id.
		return attributeKindIconIds.GetOrDefault(new ValueWrapper<e_AttributeKind>(kind), () =>
		{
			Debug.LogWarning ("can't find attributeKindIconId:" + kind);
		});
	}

	public string FindCategoryName(e_ItemCategory category)
	{
		MessageDataId id = categoryNameIds.GetOrDefault(new ValueWrapper<e_ItemCategory>(category), () =>
		{
			Debug.LogWarning ("can't find categoryName:" + category);
		});
		// A category missing from the table comes back as null, so callers get null text instead
		// of a lookup on a null id.
		if(id == null)
			return null;
		return MessageDataLoader.Instance.GetString(MessageDataSheetNames.ITKI, id);
	}

	public string FindMasteryName(e_MasteryType masteryType)
	{
		MessageDataId id = masteryTypeNameIds.GetOrDefault(new ValueWrapper<e_MasteryType>(masteryType), () =>
		{
			Debug.LogWarning ("can't find masteryName:" + masteryType);
		});
		if(id == null)
			return null;
		return MessageDataLoader.Instance.GetString(MessageDataSheetNames.ITKI, id);
	}

	void Awake()
	{
		// Only one loader may exist; a second component throws.
		if (Instance)
			throw new DuplicatedSingletonInstanceException();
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
		// Unsubscribing on the first event makes the load run only once.
		MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
		StartBackgroundCoroutine(DoLoad());
	}

	IEnumerator DoLoad()
	{
		try
		{
			yield return AssetBundleLoader.Instance.EnterGlobalLoadTask();
			// Set only after the global load task is entered. The finally block clears it again.
			loading = true;

			Task<AssetBundle> loadTask = AssetBundleLoader.Instance.LoadAssetBundle("item_const_data");
			yield return loadTask.Wait();
			t_ItemConstSrcDataHeader header = t_ItemConstSrcDataHeader.Unpack(((CSerializableScript)loadTask.Result.mainAsset).m_buffer);

			// ToDictionary throws on a duplicate kind, which aborts the load before the other two
			// tables are set.
			attributeKindIconIds = header.m_aAttrData.ToDictionary(data => new ValueWrapper<e_AttributeKind>((e_AttributeKind)data.m_attributeKind), data => new MulId(data.m_attributeKindIconId));
			
			categoryNameIds = header.m_aCategoryData.ToDictionary(data => new ValueWrapper<e_ItemCategory>((e_ItemCategory)data.m_category), data => data.m_categoryNameId);
			
			masteryTypeNameIds = header.m_aMasteryData.ToDictionary(data => new ValueWrapper<e_MasteryType>((e_MasteryType)data.m_mastery), data => data.m_masteryNameId);
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			loading = false;
		}
	}
}
