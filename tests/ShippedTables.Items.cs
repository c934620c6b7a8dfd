using System.Linq;
using SolteRex;

public static partial class ShippedTables
{
	/// <summary>The items beside the sword: a helm, a ring, a two-hand sword, a synthesis material and a sword that evolves (its master
	/// id stays, its evolution level rises).</summary>
	public static readonly ItemSrcId Helm = new ItemSrcId(new MulId(3, 2, 1).Value), Ring = new ItemSrcId(new MulId(3, 3, 1).Value),
		TwoHandSword = new ItemSrcId(new MulId(3, 1, 3).Value), Material = new ItemSrcId(new MulId(3, 4, 1).Value), EvoSword = new ItemSrcId(new MulId(3, 1, 4).Value);

	/// <summary>The transparent weapon a bare hand holds (the deputy weapon: no weapon type, no model), which a new character wears in its
	/// left hand.</summary>
	public static readonly ItemSrcId Deputy = new ItemSrcId(new MulId(3, 0, 1).Value);

	/// <summary>Each item's attribute defences, one for each attribute from Fire to Wind (ItemSrc.GetAttributeDef reads Fire at 0): none.</summary>
	public static readonly double[] NoAttrDef = new double[(int)e_AttributeKind.Wind];

	/// <summary>The evolving sword's stage from evolution level 0: at the Common grade it takes one synthesis material.</summary>
	public static readonly EvoRequirementGroupId EvoStage = new EvoRequirementGroupId(1);
	public static readonly EvoMaterialsGroupId EvoMaterialGroup = new EvoMaterialsGroupId(1);

	/// <summary>The evolving sword's stage, its materials and the Common grade's cost (100 gold a constraint level).</summary>
	public static EvoFusionSourceData Evolutions()
	{
		return new EvoFusionSourceData
		{
			materialsTable = new[] { new EvoMaterialsGroupData { groupId = EvoMaterialGroup, materials = new[] { new EvoMaterialsData { normalMaterials = new EvoMaterials { evoItemId = Material } } } } },
			requirementTable = new[] { new EvoRequirementGroupData { groupId = EvoStage, datas = new[] { new EvoRequirementData { grade = e_ItemGrade.Common, materialsGroupId = EvoMaterialGroup } } } },
			costTable = new[] { new EvoCostData { grade = e_ItemGrade.Common, cost = 100 } },
		};
	}

	/// <summary>The names of the shipped items' categories and masteries: each row's id is its ITKI message row (1: categories, 2: masteries).</summary>
	public static t_ItemConstSrcDataHeader ItemConsts()
	{
		var names = Messages.Keys.Where(k => k.Sheet == "ITKI");
		return new t_ItemConstSrcDataHeader
		{
			m_aCategoryData = names.Where(k => k.Upper == 1).Select(k => new t_ItemConstCategorySrcData { m_category = (ushort)k.Lower, m_categoryNameId = new MessageDataId(k.Upper, k.Middle, k.Lower) }).ToArray(),
			m_aMasteryData = names.Where(k => k.Upper == 2).Select(k => new t_ItemConstMasterySrcData { m_mastery = (byte)k.Lower, m_masteryNameId = new MessageDataId(k.Upper, k.Middle, k.Lower) }).ToArray(),
		};
	}

	/// <summary>The classes the creation screen offers (fighter, rogue, mage), none with a critical bonus.</summary>
	public static t_ClassStatusSrcDataHeader ClassStatuses()
	{
		return new t_ClassStatusSrcDataHeader { m_aData = new[] { e_Class.Fighter, e_Class.Rogue, e_Class.Mage }.Select(c => new t_ClassStatusSrcDataOne { m_classType = (sbyte)c }).ToArray() };
	}
}
