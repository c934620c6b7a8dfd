/*
 * Sorts magic effects into mastery, weapon-equip, armor-equip, status and ineffective lists, which
 * subclasses fill and read directly. Take puts each effect into exactly one list based on its
 * e_MagicEffect kind. TakeAll appends another container's lists unchanged. EffectsOf gathers an
 * item's effects to feed into Take. The static Is* tests let other code classify a kind the same
 * way.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

/// <summary>
/// 効果を種類ごと (マスタリ / 武器装備時 / 防具装備時 / ステータス) に振り分けて保持する
/// </summary>
public class EffectContainerBase
{
    public List<Effect> MasteryEffects = new List<Effect>();
    public List<Effect> EquipWeaponEffects = new List<Effect>();
    public List<Effect> EquipArmorEffects = new List<Effect>();
    public List<Effect> StatusEffects = new List<Effect>();
    /// <summary>効果を発揮しない効果</summary>
    public List<Effect> IneffectiveEffects = new List<Effect>();

    protected void Take(IEnumerable<Effect> effects)
    {
        foreach (var e in effects)
        {
            var kind = e.Src.Effect;
            // The checks run in order and stop at the first match: ineffective beats every kind,
            // then come mastery, weapon and armor, and anything left counts as status. For
            // example, an effective EquipDef lands in EquipArmorEffects.
            if (!IsEffective(e)) IneffectiveEffects.Add(e);
            else if (IsMastery(kind)) MasteryEffects.Add(e);
            else if (IsEquipWeapon(kind)) EquipWeaponEffects.Add(e);
            else if (IsEquipArmor(kind)) EquipArmorEffects.Add(e);
            else StatusEffects.Add(e);
        }
    }

    /// <summary>
    /// In the base class this always returns true, so Take puts nothing in IneffectiveEffects
    /// unless a subclass overrides it.
    /// </summary>
    protected virtual bool IsEffective(Effect e) { return true; }

    protected void TakeAll(EffectContainerBase other)
    {
        // Nothing is re-sorted or de-duplicated, so taking the same container twice doubles its
        // effects.
        MasteryEffects.AddRange(other.MasteryEffects);
        EquipWeaponEffects.AddRange(other.EquipWeaponEffects);
        EquipArmorEffects.AddRange(other.EquipArmorEffects);
        StatusEffects.AddRange(other.StatusEffects);
        IneffectiveEffects.AddRange(other.IneffectiveEffects);
    }

    /// <summary>有効な追加効果とジェムの効果</summary>
    protected static IEnumerable<Effect> EffectsOf(ItemInstance item)
    {
        // Slot effects come first, skipping slots that have no attached magic effect; each gem
        // socket's bonus effect, wrapped in CMagicEffectOne, follows.
        return item.EnableEquipmentSlots.Select(s => s.AttachedMagicEffect).DropNull().SelectMany(m => m.Effects)
            .Concat(item.GemSockets.SelectMany(g => new CMagicEffectOne(g.bonusEffect).Effects));
    }

    public static bool IsMastery(e_MagicEffect e)
    {
        // True for Mastery itself or for any kind inside the two inclusive ranges, so the test
        // depends on the enum's numeric order.
        return e == e_MagicEffect.Mastery
            || (e_MagicEffect.Mastery_Top <= e && e <= e_MagicEffect.Mastery_Last)
            || (e_MagicEffect.MasteryX_Top <= e && e <= e_MagicEffect.MasteryX_Last);
    }

    public static bool IsEquipWeapon(e_MagicEffect e)
    {
        switch (e)
        {
            case e_MagicEffect.EquipAtk:
            case e_MagicEffect.EquipAtkMax:
            case e_MagicEffect.EquipAtkMin:
            case e_MagicEffect.EquipAtkToAttrAtk:
            case e_MagicEffect.EquipWeaponEarthAttrAtkBonus:
            case e_MagicEffect.EquipWeaponWaterAttrAtkBonus:
            case e_MagicEffect.EquipWeaponFireAttrAtkBonus:
            case e_MagicEffect.EquipWeaponWindAttrAtkBonus:
            case e_MagicEffect.EquipWeaponEarthAttrAtkMaxBonus:
            case e_MagicEffect.EquipWeaponWaterAttrAtkMaxBounus:
            case e_MagicEffect.EquipWeaponFireAttrAtkMaxBonus:
            case e_MagicEffect.EquipWeaponWindAttrAtkMaxBonus:
            case e_MagicEffect.EquipWeaponEarthAttrAtkMinBonus:
            case e_MagicEffect.EquipWeaponWaterAttrAtkMinBonus:
            case e_MagicEffect.EquipWeaponFireAttrAtkMinBonus:
            case e_MagicEffect.EquipWeaponWindAttrAtkMinBonus:
                return true;
        }
        return false;
    }

    public static bool IsEquipArmor(e_MagicEffect e)
    {
        return e == e_MagicEffect.EquipDef;
    }

    public static bool IsSkill(e_MagicEffect e)
    {
        return EffectSrc.IsSkillEffect(e);
    }
}
