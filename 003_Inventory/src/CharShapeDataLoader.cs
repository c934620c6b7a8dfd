/*
 * Holds the character appearance tables and builds the shape used to show a character from its
 * style and visible equipment. Loading follows the shared pattern: Awake registers a singleton,
 * and a one-shot OnBeforeLoadLevel hook starts DoLoad. DoLoad fills the tables from an aggregate
 * unpacked from a Resources asset once the global bundle task finishes. GenerateCharShape reads
 * these tables together with ItemSrcDataLoader, so it needs both loads complete, because the
 * tables are null before that. AdjustModelIdByGender is static and uses no loaded state.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class CharShapeDataLoader : Loader
{
	public CharShapeDataLoader()
	{
	}
	bool loading;
	public override bool Loading
	{
		get { return loading; }
	}
	/// <summary>
	/// Lookup tables filled by DoLoad: a class or a sex maps to a CharShapeId, and shapeTable maps
	/// that id to the raw shape.
	/// </summary>
	Dictionary<ValueWrapper<e_PlayerClass>, CharShapeId> playerClassIdTable;
	Dictionary<ValueWrapper<e_Sex>, CharShapeId> sexIdTable;
	Dictionary<CharShapeId, t_CharShape> shapeTable;

	public static CharShapeDataLoader Instance
	{ get; private set; }
	/// <summary>
	/// Recomputed on each enumeration: sex entries are sorted by key and only their shape ids are
	/// yielded. Enumerating before the load throws, since Select rejects a null source.
	/// </summary>
	public IEnumerable<CharShapeId> HumanBaseShapeIds
	{
		get
		{
			return sexIdTable.Select(x => new { k = x.Key, v = x.Value }).OrderBy(x=>x.k).Select(x=>x.v);
		}
	}
	public Dictionary<ValueWrapper<e_PlayerClass>, CharShapeId> ClassBaseShapeIds
	{
		get { return playerClassIdTable; }
	}
	public ReadOnlyCollection<HairStyle> HairStylesM
	{ get; private set; }
	public ReadOnlyCollection<HairStyle> HairStylesF
	{ get; private set; }
	public ReadOnlyCollection<HairColor> HairColors
	{ get; private set; }
	public ReadOnlyCollection<SkinColor> SkinColors
	{ get; private set; }

	void Awake()
	{
		if (Instance != null)
			throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}

	void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += this.StartLoad;
	}

	void StartLoad(string a)
	{
		MainSystem.Instance.OnBeforeLoadLevel -= this.StartLoad;
		this.StartBackgroundCoroutine(this.DoLoad());
	}

	/// <summary>
	/// Passes id to the lookup with a miss callback that logs only when the id is neither
	/// MulId.Zero nor MulId.Invalid, so those two ids are treated as expected misses.
	/// </summary>
	public t_CharShape FindShape(CharShapeId id)
	{
		return shapeTable.GetOrDefault(id, ()=>
		{
			if (id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value)
				Debug.LogWarning("can't find ShapeId:" + id);
		});
	}
	
	/// <summary>
	/// Starts from the base shape for the character's sex, then layers the style and then the
	/// equipment on top. Later steps overwrite earlier ones, so a found head item replaces the face
	/// model set from the hair style.
	/// </summary>
	public t_CharShape GenerateCharShape(t_PlayerStyle style, t_PlayerShowingEquipment showingEquipment)
	{
		// With no style, the sex is the enum's zero value, which is then used only to pick the
		// base shape and to adjust equipment model ids.
		var sex = style == null ? 0 : (e_Sex)style.m_sex;

		// 基準とするキャラ形態を生成する
		var shape = this.shapeTable[this.sexIdTable[sex]].Clone();

		// Style indexes go straight into the loaded lists, so an index past the end throws
		// ArgumentOutOfRangeException. Female picks from HairStylesF, and every other sex picks
		// from HairStylesM.
		if (style != null)
		{
			if (sex == e_Sex.Female)
				shape.m_miFace.m_id = HairStylesF[ style.m_hairStyleIndex ].m_data;
			else
				shape.m_miFace.m_id = HairStylesM[ style.m_hairStyleIndex ].m_data; 
			shape.m_sex = (sbyte)sex;
			shape.m_hairColor = HairColors[ style.m_hairColorIndex ].m_data ;
			shape.m_skinColor = SkinColors[ style.m_skinColorIndex ].m_data ;
		}

		// Each slot changes only when its item is found. Head, upper and lower model ids go
		// through AdjustModelIdByGender, while weapon ids are used unchanged.
		if (showingEquipment != null)
		{
			var head = ItemSrcDataLoader.Instance.Find(showingEquipment.m_headItemSrcId);
			if (head != null)
				shape.m_miFace = new t_ModelId
				{
					m_id	= AdjustModelIdByGender(head.ModelId,sex).Value,
					m_color	= head.Color,
				};

			var upperBody = ItemSrcDataLoader.Instance.Find(showingEquipment.m_upperBodyItemSrcId);
			if (upperBody != null)
				shape.m_miUpper = new t_ModelId
				{
					m_id	= AdjustModelIdByGender( upperBody.ModelId,sex ).Value,
					m_color	= upperBody.Color,
				};

			var lowerBody = ItemSrcDataLoader.Instance.Find(showingEquipment.m_lowerBodyItemSrcId);
			if (lowerBody != null)
				shape.m_miLower = new t_ModelId
				{
					m_id	= AdjustModelIdByGender( lowerBody.ModelId,sex ).Value,
					m_color	= lowerBody.Color,
				};

			var left = ItemSrcDataLoader.Instance.Find(showingEquipment.m_leftHandItemSrcId);
			var right = ItemSrcDataLoader.Instance.Find(showingEquipment.m_rightHandItemSrcId);

			// Two-handed case: weapon is left when left is non-null, otherwise right, and that
			// item's own flags decide which hand or hands receive its model.
			if ((left != null && left.IsTwoHandedWeapon) || (right != null && right.IsTwoHandedWeapon))
			{
				var weapon = left ?? right;
				shape.m_weaponType = (sbyte)weapon.WeaponType;
				if (weapon.IsTwoHandedOnLeft)
					shape.m_miLeft = new t_ModelId
					{
						m_id	= weapon.ModelId.Value,
						m_color	= weapon.Color,
					};
				if (weapon.IsTwoHandedOnRight)
					shape.m_miRight = new t_ModelId
					{
						m_id	= weapon.ModelId.Value,
						m_color	= weapon.Color,
					};
			}
			else
			{
				// 二刀流 or 片手かつ単独
				if(left!=null && right!=null && left.WeaponType == right.WeaponType)
					shape.m_weaponType = (sbyte)left.DualWeaponType;
				else
				{
					// Different types or a single weapon: right is assigned after left, so a left
					// item of type A with a right item of type B gives B.
					if (left != null)
						shape.m_weaponType = (sbyte)left.WeaponType;
					if (right != null)
						shape.m_weaponType = (sbyte)right.WeaponType;
				}
				
				if (left != null)
					shape.m_miLeft = new t_ModelId
					{
						m_id	= left.ModelId.Value,
						m_color	= left.Color,
					};
				if (right != null)
					shape.m_miRight = new t_ModelId
					{
						m_id	= right.ModelId.Value,
						m_color	= right.Color,
					};
			}
		}
		return shape;
	}

	/// <summary>
	/// A female id moves one step in its middle part, so MulId(3, 10, 2) becomes (3, 11, 2); every
	/// other sex keeps the id as it is.
	/// </summary>
	public static MulId AdjustModelIdByGender(MulId modelId, e_Sex sex)
	{
		if (sex == e_Sex.Female)
		{
			return new MulId(modelId.Upper, modelId.Middle + 1, modelId.Lower);
		}
		return modelId;
	}


	IEnumerator DoLoad()
	{
		var task = AssetBundleLoader.Instance.RequestGlobalLoadTask(new AssetBundleName("GlobalDataInbin"));
		// Unpacks a fresh copy from the packed resource, so the resource itself is never changed.
		var srcAggr = CharShapeSrcAggregate.Unpack(Resources.Load<TextAsset>("Source/Global/CharShapeSrcAggregate/CharShapeSrcAggregate").bytes);

		try
		{
			while( this.loading )
				yield return null;
			this.loading = true;

			yield return task;
			
			// Built only after the bundle task completes. A repeated class, sex or shape id makes
			// ToDictionary throw, which leaves the later tables unassigned.
			this.playerClassIdTable = srcAggr.m_playerClassMap.ToDictionary(x => ((e_PlayerClass)x.m_val).AsReferenceType(), x => x.m_id);
			this.sexIdTable = srcAggr.m_sexMap.ToDictionary(x => ((e_Sex)x.m_val).AsReferenceType(), x => x.m_id);
			this.shapeTable = srcAggr.m_charShapeList.ToDictionary(x => x.m_id, x => x.m_tCharShape);
			// ReadOnlyCollection wraps the unpacked lists without copying them, so callers can
			// index them but not modify them through these properties.
			this.HairStylesM = new ReadOnlyCollection<HairStyle>(srcAggr.m_hairStyleMList);
			this.HairStylesF = new ReadOnlyCollection<HairStyle>(srcAggr.m_hairStyleFList);
			this.HairColors = new ReadOnlyCollection<HairColor>(srcAggr.m_hairColorList);
			this.SkinColors = new ReadOnlyCollection<SkinColor>(srcAggr.m_skinColorList);

			Debug.Log("<color=#AA44FF>" + "Finish CharShapeDataLoad" + "</color>");
		}
		finally
		{
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this.loading = false;
		}
	}
}//end class
