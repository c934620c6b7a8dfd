/*
 * Converts mastery types to their mastery effects and back by adding offsets. This only works
 * because both enums keep Sword..Robe and BladeX..WandX as contiguous runs in the same order.
 * ToMagicEffectWithDual sends Sword..Wand to the X effects when dual-wielding and otherwise defers
 * to ToMagicEffect. ToMasteryType reverses ToMagicEffect.
 */
using SolteRex;

/// <summary>
/// e_MasteryType と e_MagicEffect のマスタリ効果の対応 (並びは両 enum の注記どおり)
/// </summary>
public static class MasteryTypeExtensions
{
	/// <summary>Sword..Robe → MasterySword.., BladeX..WandX → MasteryBladeX..; 他は None</summary>
	public static e_MagicEffect ToMagicEffect(this e_MasteryType type)
	{
		// The offset carries over: a type two past Sword yields the effect two past MasterySword.
		if (type >= e_MasteryType.Sword && type <= e_MasteryType.Robe)
			return e_MagicEffect.MasterySword + (type - e_MasteryType.Sword);
		if (type >= e_MasteryType.BladeX && type <= e_MasteryType.WandX)
			return e_MagicEffect.MasteryBladeX + (type - e_MasteryType.BladeX);
		return e_MagicEffect.None;
	}

	/// <summary>二刀流なら Sword..Wand を対応する X マスタリ (BladeX..WandX) の効果にする</summary>
	public static e_MagicEffect ToMagicEffectWithDual(this e_MasteryType type, bool bDualWeapon)
	{
		// The offset is taken from Sword but added to MasteryBladeX, so Sword itself becomes
		// MasteryBladeX.
		if (bDualWeapon && type >= e_MasteryType.Sword && type <= e_MasteryType.Wand)
			return e_MagicEffect.MasteryBladeX + (type - e_MasteryType.Sword);
		return type.ToMagicEffect();
	}

	/// <summary>ToMagicEffect の逆; マスタリ効果でなければ None</summary>
	public static e_MasteryType ToMasteryType(this e_MagicEffect effect)
	{
		if (effect >= e_MagicEffect.MasterySword && effect <= e_MagicEffect.MasteryRobe)
			return e_MasteryType.Sword + (effect - e_MagicEffect.MasterySword);
		if (effect >= e_MagicEffect.MasteryBladeX && effect <= e_MagicEffect.MasteryWandX)
			return e_MasteryType.BladeX + (effect - e_MagicEffect.MasteryBladeX);
		// Any effect outside both mastery ranges, None included, gives None.
		return e_MasteryType.None;
	}
}
