using SolteRex;
using Xunit;

// Issue 5: values named by the callers' other schemes run through the first commit's own code: an item's grade
// (from its slot count) keys its max level and open bonus slots; the armour filter starts at Helm.
[Collection("Engine")]
public class EnumTests : EngineTest
{
	[Fact]
	public void GradeKeysMaxLevelAndBonusSlots()
	{
		CalculatorTests.Start(dir, c => c.IntParameters[(int)e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_RARE_PLUS] = 20);
		var sword = CalculatorTests.Item(1, 10, 0, 7, 7, 7, 7);
		Assert.Equal(e_ItemGrade.RarePlus, sword.Grade.Value);
		Assert.Equal(20u, sword.MaxLevel);
		// R+: 2 + min(level / 5, 2)
		Assert.Equal(4u, sword.GetEffectiveBonusEffectCount());
		var helm = CalculatorTests.Item(2, 0, 0);
		Assert.True(helm.SrcData.IsArmor && !sword.SrcData.IsArmor);
	}

	// Issue 21: two swords in hand take the swords' dual weapon type (BladeX), the animation table's weapon index.
	[Fact]
	public void DualSwordsShapeTakesTheirDualType()
	{
		StartMainSystem("AssetBundles", typeof(CharShapeDataLoader), typeof(ItemSrcDataLoader));
		var shape = CharShapeDataLoader.Instance.GenerateCharShape(null, new t_PlayerShowingEquipment { m_leftHandItemSrcId = ShippedTables.Sword, m_rightHandItemSrcId = ShippedTables.Sword });
		Assert.Equal((sbyte)e_WeaponType.BladeX, shape.m_weaponType);
	}
}
