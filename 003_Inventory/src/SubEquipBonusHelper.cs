/*
 * Splits the equipped items and the sub-equipments into four effect lists: left-hand weapon,
 * right-hand weapon, everything else (armor), and effects that do not apply. Effects that share a
 * key are then summed, and each sum can be clamped to a range read from MagicEffectLoader. The
 * dialog calls ToEffectsTuple first, then CalcTotalEffectList on each list, and uses GetRangeTuple
 * to check and show limits. All members are static and share no state.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using SolteRex;

/// <summary>
/// <c>SubEquipmentBonusEffectDialog</c>で使用される関数群
/// </summary>
public class SubEquipBonusHelper
{
    /// <summary>
    /// <para>タプルを返します</para>
    /// <para>Item1: 武器の片手使用のみのエフェクト一覧</para>
    /// <para>Item2: 武器の両手装備のエフェクト一覧</para>
    /// <para>Item3: 防具のエフェクト一覧</para>
    /// <para>Item4: 武器・防具で効果を発揮しなかった効果一覧</para>
    /// </summary>
    /// <returns>The effects tuple.</returns>
    /// <param name="equips">Equips.</param>
    /// <param name="subEquipHolder">Sub equip holder.</param>
    public static Tuple<List<Effect>, List<Effect>, List<Effect>, List<Effect>> ToEffectsTuple
        (EquippingItems equips, SubEquipmentHolder subEquipHolder)
    {
        // An empty container stands in when nothing is in LHand, so its lists add nothing to the
        // concatenations below.
        var weaponLeftContainer = new EquipEffectContainer();
        var weaponLeft = equips.FindByEquippedPosition(e_EquipType.LHand);
        if (weaponLeft != null)
        {
            weaponLeftContainer.TakeFromEquip(weaponLeft);
        }

        var weaponRightContainer = new EquipEffectContainer();
        var weaponRight = equips.FindByEquippedPosition(e_EquipType.RHand);
        if (weaponRight != null)
        {
            weaponRightContainer.TakeFromEquip(weaponRight);
        }

        if (weaponLeft != null && weaponLeft.SrcData.IsTwoHandedWeapon) // 左手武器、かつ、両手装備
        {
            weaponRightContainer = new EquipEffectContainer();
            weaponRight = null;
        }

        var armorContainer = new EquipEffectContainer();

        // 武器を除いた装備を防具として扱う
        var weaponIds = new List<ItemInstance>();
        // Null slots are passed through DropNull before Except. Except also yields distinct
        // values, so an item listed twice among the equipments is counted once as armor.
        weaponIds.Add(weaponLeft);
        weaponIds.Add(weaponRight);
        armorContainer.TakeFromEquips((equips.Equipments.Values.Except(weaponIds.DropNull()).ToList()));

        var subEquipContainerLeft = new SubEquipEffectContainer();
        var subEquipLeft = subEquipHolder.GetFromType(SolteRex.e_EquipType.LHand) ?? new List<SubEquipment>();
        subEquipContainerLeft.TakeFromSubEquips(subEquipLeft);

        var subEquipContainerRight = new SubEquipEffectContainer();
        var subEquipRight = subEquipHolder.GetFromType(SolteRex.e_EquipType.RHand) ?? new List<SubEquipment>();
        subEquipContainerRight.TakeFromSubEquips(subEquipRight);

        var subEquipContainerArmor = new SubEquipEffectContainer();
        // Any sub-equipment that is in neither hand list counts as armor.
        subEquipContainerArmor.TakeFromSubEquips(subEquipHolder.AllSubEquipments.Except(subEquipLeft).Except(subEquipRight).ToList());


        // The hand lists get only EquipWeaponEffects. The hand containers' mastery, armor and
        // status effects go into armorList. The two armor containers contribute their
        // EquipWeaponEffects there as well.
        List<Effect> leftList = weaponLeftContainer.EquipWeaponEffects.Concat(subEquipContainerLeft.EquipWeaponEffects).ToList();
        List<Effect> rightList = weaponRightContainer.EquipWeaponEffects.Concat(subEquipContainerRight.EquipWeaponEffects).ToList();
        List<Effect> armorList = weaponLeftContainer.MasteryEffects.Concat(weaponLeftContainer.EquipArmorEffects).Concat(weaponLeftContainer.StatusEffects)
            .Concat(weaponRightContainer.MasteryEffects).Concat(weaponRightContainer.EquipArmorEffects).Concat(weaponRightContainer.StatusEffects)
            .Concat(armorContainer.MasteryEffects).Concat(armorContainer.EquipWeaponEffects).Concat(armorContainer.EquipArmorEffects).Concat(armorContainer.StatusEffects)
            .Concat(subEquipContainerLeft.MasteryEffects).Concat(subEquipContainerLeft.EquipArmorEffects).Concat(subEquipContainerLeft.StatusEffects)
            .Concat(subEquipContainerRight.MasteryEffects).Concat(subEquipContainerRight.EquipArmorEffects).Concat(subEquipContainerRight.StatusEffects)
            .Concat(subEquipContainerArmor.MasteryEffects).Concat(subEquipContainerArmor.EquipWeaponEffects).Concat(subEquipContainerArmor.EquipArmorEffects).Concat(subEquipContainerArmor.StatusEffects)
            .ToList();
        // Ineffective effects are gathered from all six containers, in this fixed order.
        List<Effect> ineffectiveEffect = new EffectContainerBase[] { weaponLeftContainer, weaponRightContainer, armorContainer, subEquipContainerLeft, subEquipContainerRight, subEquipContainerArmor }
            .SelectMany((EffectContainerBase container) => container.IneffectiveEffects).ToList();

        var tuple = new Tuple<List<Effect>, List<Effect>, List<Effect>, List<Effect>>(
            leftList, rightList, armorList, ineffectiveEffect);
        return tuple;
    }

    /// <summary>
    /// 範囲の値を取得します。
    /// </summary>
    /// <returns>The range tuple.</returns>
    /// <param name="key">Key.</param>
    public static Tuple<double, double> GetRangeTuple(TotalEffectKey key)
    {
        // The range source is chosen by precedence. A mastery effect uses its mastery target's
        // range. A skill effect uses its skill group's range if one is found. Every other case
        // uses the effect's own range. Callers treat Item1 as the minimum and Item2 as the
        // maximum.
        e_MagicEffect effect = key.effect;
        e_MagicEffectTerm term = key.term;

        // エフェクトそのもの
        if (EffectContainerBase.IsMastery(effect))
        {
            var mastery = MagicEffectLoader.Instance.FindSubEquipMasteryTargetRange(key.masteryTargetId);
            return mastery.RangeValue.GetRangeTupleByTerm(term);
        }

        // スキルの対象の場合
        if (EffectContainerBase.IsSkill(effect))
        {
            // A null skill range falls through to the general effect range below.
            var range = MagicEffectLoader.Instance.FindSkillTargetRange(key.skillGroupId, effect);
            if (range != null)
            {
                return range.rangeValue.GetRangeTupleByTerm(term);
            }
        }

        // それ以外
        var magicEffect = MagicEffectLoader.Instance.FindSubEquipMagicEffectRange(effect);
        return magicEffect.RangeValue.GetRangeTupleByTerm(term);
    }

    /// <summary>
    /// Key for summing effects: two effects merge only when all six fields match.
    /// </summary>
    public class TotalEffectKey : System.IEquatable<TotalEffectKey>
    {
        public SolteRex.e_MagicEffect effect;
        public SolteRex.e_MagicEffectTerm term;
        public SolteRex.MasteryTargetId masteryTargetId;
        public SolteRex.NpcTargetGroupId npcTargetGroupId;
        public SolteRex.MagicEffectId reactAbnormalStateId;
        public SolteRex.SkillGroupId skillGroupId;

        public override int GetHashCode()
        {
            // Adding the six field hashes gives equal keys equal hashes. Keys with swapped values
            // can collide, but Equals still tells them apart.
            return this.effect.GetHashCode() + this.term.GetHashCode() +
                this.masteryTargetId.GetHashCode() + this.npcTargetGroupId.GetHashCode() +
                this.reactAbnormalStateId.GetHashCode() + this.skillGroupId.GetHashCode();
        }

        /// <summary>
        /// The default comparer used by Dictionary calls this IEquatable method, which is why
        /// summing by key works without an Equals(object) override.
        /// </summary>
        public bool Equals(TotalEffectKey o)
        {
            // A null argument counts as equal only when all six fields of this key hold their
            // default values.
            if (System.Object.ReferenceEquals(o, null))
            {
                return (
                    effect == default(e_MagicEffect) &&
                    term == default(e_MagicEffectTerm) &&
                    masteryTargetId.Value == default(uint) &&
                    npcTargetGroupId.Value == default(uint) &&
                    reactAbnormalStateId.Value == default(uint) &&
                    skillGroupId.Value == default(uint)
                );
            }

            return (
                effect == o.effect &&
                term == o.term &&
                masteryTargetId == o.masteryTargetId &&
                npcTargetGroupId == o.npcTargetGroupId &&
                reactAbnormalStateId == o.reactAbnormalStateId &&
                skillGroupId == o.skillGroupId
            );
        }

        /// <summary>
        /// Builds a key from the six effect fields in one call, in the same order as the fields.
        /// </summary>
        public static TotalEffectKey Make
            (e_MagicEffect e, e_MagicEffectTerm t, MasteryTargetId m, NpcTargetGroupId g,
            MagicEffectId r, SkillGroupId s)
        {
            var key = new TotalEffectKey();
            key.effect = e;
            key.term = t;
            key.masteryTargetId = m;
            key.npcTargetGroupId = g;
            key.reactAbnormalStateId = r;
            key.skillGroupId = s;

            return key;
        }
    }

    /// <summary>
    /// <para>エフェクトの合算を行います。絞り込みがされていないのでガンガン絞り込んでください</para>
    /// </summary>
    /// <returns>総合した結果</returns>
    /// <param name="effects">Effects.</param>
    public static Dictionary<TotalEffectKey, double> CalcTotalEffectList(IList<Effect> effects)
    {
        // Sums effect.Value per key. For example, two effects with the same key and values 3 and 2
        // give one entry of 5. An empty input gives an empty dictionary.
        var totalEffects = new Dictionary<TotalEffectKey, double>();
        foreach (var effect in effects)
        {
            var key = TotalEffectKey.Make(effect.Src.Effect, effect.Src.Term, effect.Src.MasteryTargetId,
                effect.Src.NpcTargetGroupId, effect.Src.ReactAbnormalStateId, effect.Src.SkillGroupId);
            // The entry is seeded with 0 first, because the += on the next line reads the existing
            // entry through the indexer.
            if (totalEffects.ContainsKey(key) == false)
            {
                totalEffects[key] = 0;
            }
            totalEffects[key] += effect.Value;

        }
        return totalEffects;
    }

    /// <summary>
    /// <para>エフェクト値を適切な範囲に丸める</para>
    /// </summary>
    /// <param name="totalEffects">一覧に渡す前の</param>
    public static void ClampedTotalEffectList(ref Dictionary<TotalEffectKey, double> totalEffects)
    {
        // The keys are copied first because the loop writes to the dictionary while iterating over
        // them. Each sum is passed to Utility.Clamp with GetRangeTuple's Item1 and Item2.
        var totalEffectKeys = totalEffects.Keys.ToList();
        foreach (var key in totalEffectKeys)
        {
            var range = SubEquipBonusHelper.GetRangeTuple(key);
            var minValue = range.Item1; var maxValue = range.Item2;
            totalEffects[key] = Utility.Clamp(totalEffects[key], minValue, maxValue);
        }
    }
}
