using System.Linq;
using SolteRex;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

// Values named by the callers' other schemes run through the first commit's own code: an item's grade
// (from its slot count) keys its max level and open bonus slots; the armour filter starts at Helm.
// Members appended to the enums read as the declared members of the same meaning (stats, classes).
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

	// The own player's total status, as the inventory's status panel shows it (opened as the inventory opens it), puts
	// the class table's HP, MP and STR (the shipped Fighter's at level 1) in MaxHP/MaxMP/Str, and runs the affect table's
	// magic effects, read once the worn items (the new character's transparent weapon) have arrived.
	[Fact]
	public void TotalStatusFillsDeclaredStats()
	{
		Enter(OwnPlayerLoaders);
		var main = WindowScene();
		OwnPlayer(main, main.gameObject);
		// The panel as its prefab holds it: a title and a value for each row it lists, the attribute rows' marks, the experience gauge.
		var panel = Build<StatusStreamspecificInfo>(main, "StatusStreamspecificInfo");
		var list = (StatusStreamspecificInfoOneUI)Get(panel, "statusList");
		foreach (string key in ((System.Collections.IDictionary)Get(list, "streamspecificTitleMessageIds")).Keys)
		{
			var row = Part<Transform>(list.gameObject, key).gameObject;
			foreach (var label in new[] { "Title", "Now" }) Part<UISysFontLabel>(row, label);
			if (key.EndsWith("Attribute")) Part<UIStateSprite>(row, key + "Mark");
		}
		Part<UISlider>(Part<Transform>(list.gameObject, "Guage").gameObject, "slider");
		Frames(() => COwnPlayerData.Instance.EquippingItemData.EquippingItems.FindByEquippedPosition(e_EquipType.LHand)?.SrcId.Equals(ShippedTables.Deputy) == true);
		panel.OpenStreamspecific();
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal(new[] { "100", "50", "10" }, new[] { "Hp", "Mp", "Str" }.Select(k => list.gameObject.FindChildAs<UISysFontLabel>(k, "Now").Text));
	}

	// The character select lists a Mage with the class icon and colour of the magician family (slot 3, blue), keyed
	// by the class the server sends.
	[Fact]
	public void CharSelectShowsMageFamilyIcon()
	{
		LogIn();
		CreateCharacter("Hero");
		lock (Game.Accounts) Game.Accounts.Values.Single().Slots[0].Class = e_Class.Mage;
		CharSelect();
		Frames(() => Object.FindObjectsOfType<UISysFontLabel>().Any(l => l.name == "LevelLabel" && l.enabled && l.Text.StartsWith("LV")));
		var slot = Object.FindObjectsOfType<UISysFontLabel>().Single(l => l.name == "LevelLabel" && l.enabled && l.Text.StartsWith("LV")).transform.parent.gameObject;
		Assert.Equal(3, slot.FindChildAs<UIStateSprite>("ClassIcon").State);
		Assert.Equal(new Color(0, 0.2f, 1, 1), slot.FindChildAs<UISysFontLabel>("ClassLabel").color);
	}

	// Two swords in hand take the swords' dual weapon type (BladeX), the animation table's weapon index.
	[Fact]
	public void DualSwordsShapeTakesTheirDualType()
	{
		StartMainSystem("AssetBundles", typeof(CharShapeDataLoader), typeof(ItemSrcDataLoader));
		var shape = CharShapeDataLoader.Instance.GenerateCharShape(null, new t_PlayerShowingEquipment { m_leftHandItemSrcId = ShippedTables.Sword, m_rightHandItemSrcId = ShippedTables.Sword });
		Assert.Equal((sbyte)e_WeaponType.BladeX, shape.m_weaponType);
	}
}
