using System;
using System.IO;
using System.Linq;
using SolteRex;
using Xunit;

// The calculators on made-up items: a sword (one-handed, sell 510, constraint level 10) and a helm, whose
// bonus slots hold the made-up magic effect 7 (constraint level 3, sell rate 0.5, exp coefficient 2).
[Collection("Engine")]
public class CalculatorTests : EngineTest
{
	internal static void Start(string dir, Action<t_CommonParameterCli> set)
	{
		var bundles = Path.Combine(dir, "bundles");
		var common = ShippedTables.CommonParameters();
		set(common);
		Write(bundles, "CommonParameterLoader/CommonParameter", common.Pack());
		Write(bundles, "item_data/item_data", new t_ItemSrcDataHeader { m_aISD = new[]
		{
			new t_ItemSrcData { m_id = new ItemSrcId(1), m_sell = 510, m_constraintLv = 10, m_category = (ushort)e_ItemCategory.OneHandWeapon },
			new t_ItemSrcData { m_id = new ItemSrcId(2), m_sell = 60, m_constraintLv = 1, m_category = (ushort)e_ItemCategory.Helm },
		} }.Pack());
		Write(bundles, "MagicEffectLoader/MagicEffect", new t_MagicEffectCliHeader { m_aData = new[]
		{
			new t_MagicEffectSrcCli { m_id = new MagicEffectId(7), m_constraintLv = 3, m_sellRate = 0.5, m_expCoefficient = 2,
				m_aEffect = new[] { e_MagicEffect.EquipAtk, e_MagicEffect.EquipDef, e_MagicEffect.MaxHP }.Select(e => new t_EffectSrc { m_magicEffect = e }).ToArray() },
		} }.Pack());
		StartMainSystem(bundles, typeof(ItemSrcDataLoader), typeof(MagicEffectLoader));
	}

	static void Write(string bundles, string asset, byte[] data)
	{
		var file = Path.Combine(bundles, asset + ".CSerializableScript");
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllBytes(file, data);
	}

	// An item whose slots hold the given magic effect ids (0: an empty slot); the grade follows the slot count.
	internal static ItemInstance Item(uint src, uint level, uint exp, params uint[] slots)
	{
		return new ItemInstance(new t_ItemData { m_srcId = new ItemSrcId(src), m_level = level, m_exp = exp,
			m_equipmentSlots = slots.Select(id => new EquipmentSlot { bonusEffect = Effect(id, 5) }).ToArray(),
			m_gemSockets = new[] { new GemSocket { bonusEffect = Effect(7, 6) } } });
	}

	static t_MagicEffect Effect(uint id, double value)
	{
		return new t_MagicEffect { m_id = new MagicEffectId(id), m_aValue = Enumerable.Repeat(value, id == 0 ? 0 : 3).ToArray() };
	}

	// base ceil(10 + (sell - 10) / 50) + exp * ADD_EXP_PER_ITEM_EXP + per slot (10 + (3 * 100 * 0.5 - 10) / 50) * 2 = 25.6,
	// times ADD_SKILL_FACTOR_EFFECT (1) for the 2 open slots of a R+ item at level 0 and ADD_SKILL_FACTOR_WAIT (0.5) for the 2 sealed.
	[Fact]
	public void GainExperience()
	{
		Start(dir, c => c.FloatParameters[(int)e_CommonParameter_Float.ADD_SKILL_FACTOR_WAIT] = 0.5);
		var sword = Item(1, 0, 7, 7, 7, 7, 7);
		Assert.Equal(20u + 7 + 77, GainExperienceCalculator.CalcTotalGainExperience(sword));
		Assert.Equal(104u + 11, GainExperienceCalculator.CalcTotalGainExperience(new[] { sword, Item(2, 0, 0) }));
	}

	// Step at level n: ceil((10 + (sell - 10) / 50) * base[n]) + floor((constraint * multiple) ^ (1 + n * coefficient)),
	// summed from level 0 up to the target, capped at the grade's max level: 50, 70, 90 here.
	[Fact]
	public void RequiredExperience()
	{
		Start(dir, c =>
		{
			c.IntParameters[(int)e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_RARE_PLUS] = 2;
			for (var i = 0; i < 3; i++) c.IntParameters[(int)e_CommonParameter_Int.EQUIPMENT_REQUIRED_EXP_BASE_TO_1 + i] = 2 + i;
			c.FloatParameters[(int)e_CommonParameter_Float.LV_BONUS_COEFFICIENT] = 0;
		});
		Assert.Equal(50u, RequiredExperienceCalculator.CalcRequiredExperienceToNextLevel(Item(1, 0, 0, 7, 7, 7, 7)));
		var sword = Item(1, 1, 0, 7, 7, 7, 7);
		Assert.Equal(120u, RequiredExperienceCalculator.CalcRequiredExperienceToNextLevel(sword));
		Assert.Equal(50u, RequiredExperienceCalculator.CalcRequiredExperienceToPrevLevel(sword));
		Assert.Equal(210u, RequiredExperienceCalculator.CalcRequiredExperienceToTargetLevel(sword, 9));
		Assert.Equal(1u, RequiredExperienceCalculator.CalcAfterLevel(sword, 60));
		Assert.Equal(2u, RequiredExperienceCalculator.CalcAfterLevel(sword, 1000));
	}

	// Open slots (the first 2 of a R+ item at level 0) and gems give their effects, sorted by kind;
	// an empty slot (id 0) has no attached effect, sealed slots give none.
	[Fact]
	public void EquipEffects()
	{
		Start(dir, c => { });
		var sword = Item(1, 0, 0, 7, 0, 7, 7);
		Assert.Null(sword.EquipmentSlots[1].AttachedMagicEffect);
		var equip = new EquipEffectContainer();
		equip.TakeFromEquip(sword);
		Assert.Equal(new[] { 5.0, 6.0 }, equip.EquipWeaponEffects.Select(e => e.Value));
		Assert.Equal(new[] { e_MagicEffect.EquipDef, e_MagicEffect.EquipDef }, equip.EquipArmorEffects.Select(e => e.Src.Effect));
		Assert.Equal(new[] { e_MagicEffect.MaxHP, e_MagicEffect.MaxHP }, equip.StatusEffects.Select(e => e.Src.Effect));
		Assert.Empty(equip.MasteryEffects);
		// A group term merged into another buffer stays its own: adding to the merged one leaves it as it was.
		var (total, mastery, group) = (new CMagicEffectBuffer(), new CMagicEffectBuffer(), new NpcTargetGroupId(1));
		mastery.AddTerm(e_MagicEffect.GroupDamage, group, e_MagicEffectTerm.F0, 5);
		total.Add(mastery);
		total.AddTerm(e_MagicEffect.GroupDamage, group, e_MagicEffectTerm.F0, 5);
		Assert.Equal((110.0, 105.0), (total.CalcGroupDamage(100, group), mastery.CalcGroupDamage(100, group)));
	}
}
