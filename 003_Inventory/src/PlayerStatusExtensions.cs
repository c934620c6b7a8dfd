/*
 * Builds a PlayerStatus from base data and equipment, then caps it. SetByPlayerStatus and
 * SetByClassStatus seed the base stats. AddByEquip splits items into right weapon, left weapon and
 * the rest, clamps their effect totals and adds each item's computed status per hand through
 * AddCalcedStatus. SetStatusLimit clamps whatever has been accumulated by then. AddByEquip also
 * hands back, through its ref parameter, a buffer of mastery-driven magic effects.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;

public static class PlayerStatusExtensions
{
    /// <summary>
    /// Stats that SetStatusLimit floors at zero after all the caps are applied.
    /// </summary>
    private static readonly e_CharStatus[] zeroMins = new e_CharStatus[]
    {
        e_CharStatus.Str,
        e_CharStatus.Dex,
        e_CharStatus.Int,
        e_CharStatus.CriticalLeft,
        e_CharStatus.CriticalRight,
        e_CharStatus.BlockRate,
        e_CharStatus.Weight,
        e_CharStatus.OTHER_CRITICAL_DAMAGERATE,
        e_CharStatus.OTHER_CRITICAL_BONUSRATE,
        e_CharStatus.OTHER_CRITICAL_ITEMDAMAGERATE,
        e_CharStatus.BLOW_BONUS_SIZE,
        e_CharStatus.OTHER_MIN_DAMAGE_COEF,
    };

    public static void SetByPlayerStatus(this PlayerStatus ownStatus, PlayerStatusSrc playerStatus)
    {
        ownStatus[e_CharStatus.MaxHP] = playerStatus.HP;
        ownStatus[e_CharStatus.MaxMP] = playerStatus.MP;
        ownStatus[e_CharStatus.Str] = playerStatus.Str;
        ownStatus[e_CharStatus.Dex] = playerStatus.Dex;
        ownStatus[e_CharStatus.Int] = playerStatus.Int;
        // The minimum-damage coefficient is seeded with 1 instead of a source value;
        // SetStatusLimit later floors it at 0.
        ownStatus[e_CharStatus.OTHER_MIN_DAMAGE_COEF] = 1;
    }

    /// <summary>
    /// The class critical bonus seeds both the right-hand and left-hand critical slots;
    /// AddCalcedStatus later adds per-hand weapon critical rates on top of these.
    /// </summary>
    public static void SetByClassStatus(this PlayerStatus ownStatus, ClassStatusSrc classStatus)
    {
        ownStatus[e_CharStatus.CriticalRight] = classStatus.CriticalBonus;
        ownStatus[e_CharStatus.CriticalLeft] = classStatus.CriticalBonus;
    }

    /// <summary>
    /// Unpacks the equipped set for the full overload: every equipped item as a list, the items in
    /// the RHand and LHand positions, and the sub-equipment of each hand type; with a null
    /// subEquipHolder both sub lists are null.
    /// </summary>
    public static void AddByEquip(this PlayerStatus ownStatus, ref CMagicEffectBuffer masteryAdditionalBuffer, PassiveSkillEffectContainer skillEffectContainer, EquipEffectContainer equipEffectContainer, SubEquipEffectContainer subEquipEffectContainer, EquippingItems equips, SubEquipmentHolder subEquipHolder, EquipCostPenalty costPenalty)
    {
        AddByEquip(ownStatus, ref masteryAdditionalBuffer, skillEffectContainer, equipEffectContainer, subEquipEffectContainer,
            equips.Equipments.Values.ToList(), subEquipHolder,
            equips.FindByEquippedPosition(e_EquipType.RHand),
            equips.FindByEquippedPosition(e_EquipType.LHand),
            subEquipHolder?.GetFromType(e_EquipType.RHand),
            subEquipHolder?.GetFromType(e_EquipType.LHand),
            costPenalty);
    }
    public static void AddByEquip(this PlayerStatus ownStatus, ref CMagicEffectBuffer masteryAdditionalBuffer, PassiveSkillEffectContainer skillEffectContainer,
        EquipEffectContainer equipEffectContainer, SubEquipEffectContainer subEquipEffectContainer,
        List<ItemInstance> equips, SubEquipmentHolder subEquipHolder,
        ItemInstance rightWeapon, ItemInstance leftWeapon,
        List<SubEquipment> rightSubWeapons, List<SubEquipment> leftSubWeapons, EquipCostPenalty costPenalty)
    {
        // Dual wielding here needs weapons in both hands, which is stricter than a simple non-null
        // check on each side.
        var bDualWeapon = (rightWeapon != null && rightWeapon.SrcData.IsWeapon && leftWeapon != null && leftWeapon.SrcData.IsWeapon);
        // The left hand's own effects are only gathered when it is not dual or the left item is a
        // shield, so with two plain weapons the left container stays empty while CalcStatus still
        // runs for the left item.
        var left_weapon_enable = (leftWeapon != null && (bDualWeapon == false || leftWeapon.SrcData.IsShield));

        // Sums effects per key (term, magic effect, mastery target, NPC target group) and clamps
        // each total, giving one value per key.
        Func<List<Effect>, Dictionary<SubEquipBonusHelper.TotalEffectKey, double>> ToClampedTotalEffects = (srcEffects) =>
        {
            var totalDic = SubEquipBonusHelper.CalcTotalEffectList(srcEffects);
            SubEquipBonusHelper.ClampedTotalEffectList(ref totalDic);
            return totalDic;
        };

        // Turns the clamped totals back into Effect objects, one per key, so mastery effects from
        // all items are merged and capped before use.
        Func<List<Effect>, List<Effect>> ToClampedEffects = (srcEffects) =>
        {
            var totalDic = ToClampedTotalEffects(srcEffects);

            return totalDic.Select(kvp =>
            {
                t_EffectSrc src_ = new t_EffectSrc();
                src_.m_term = kvp.Key.term;
                src_.m_magicEffect = kvp.Key.effect;
                src_.m_masteryTargetId = kvp.Key.masteryTargetId;
                src_.m_npcTargetGroupId = kvp.Key.npcTargetGroupId;
                var src = new EffectSrc(src_);
                return new Effect(src, kvp.Value);
            }).ToList();
        };

        // Items other than the two hand items, matched by UniqueId, are treated as armor; a hand
        // slot holding null excludes nothing.
        var equips_changed = equips.Where(equip => {
            if(rightWeapon != null && rightWeapon.UniqueId == equip.UniqueId)
            {
                return false;
            }
            if(leftWeapon != null && leftWeapon.UniqueId == equip.UniqueId)
            {
                return false;
            }
            return true;
        }).ToList();

        // Sub-equipment not attached to either hand list; this is null when there is no
        // sub-equipment holder, which skips the armor sub-equipment steps below.
        var subEquips_changed = subEquipHolder?.AllSubEquipments.Where(equip => {
            if(rightSubWeapons != null && rightSubWeapons.Any(x => x.Item.UniqueId == equip.Item.UniqueId))
            {
                return false;
            }
            if(leftSubWeapons != null &&leftSubWeapons.Any(x => x.Item.UniqueId == equip.Item.UniqueId))
            {
                return false;
            }
            return true;
        }).ToList();

        // Right-hand sub weapons are merged into the right weapon's container only when a right
        // weapon exists; otherwise they are ignored, as the warning below reports.
        var EquipContainer = new EquipEffectContainer();
        if (rightWeapon != null)
        {
            EquipContainer.TakeFromEquip(rightWeapon);
            if(rightSubWeapons != null)
            {
                var subEquipContainer = new SubEquipEffectContainer();
                subEquipContainer.TakeFromSubEquips(rightSubWeapons);
                EquipContainer.Merge(subEquipContainer);
            }
        }
        var leftWeaponEquipContainer = new EquipEffectContainer();
        if (leftWeapon != null)
        {
            if (left_weapon_enable)
            {
                leftWeaponEquipContainer.TakeFromEquip(leftWeapon);
                if(leftSubWeapons != null)
                {
                    var subEquipContainer = new SubEquipEffectContainer();
                    subEquipContainer.TakeFromSubEquips(leftSubWeapons);
                    leftWeaponEquipContainer.Merge(subEquipContainer);
                }
            }
        }

        var armorEquipContainer = new EquipEffectContainer();
        armorEquipContainer.TakeFromEquips(equips_changed);
        if(subEquips_changed != null)
        {
            var subEquipContainer = new SubEquipEffectContainer();
            subEquipContainer.TakeFromSubEquips(subEquips_changed);
            armorEquipContainer.Merge(subEquipContainer);
        }

        // Armor-type effects from weapons and armor are pooled and clamped as one total, which
        // every CalcStatus call below shares by ref, while weapon-type effects are clamped
        // separately for right, left and armor.
        var equipArmorEffectsAll = EquipContainer.EquipArmorEffects.Concat(leftWeaponEquipContainer.EquipArmorEffects).Concat(armorEquipContainer.EquipArmorEffects);
        var masteryEffectsAll = EquipContainer.MasteryEffects.Concat(leftWeaponEquipContainer.MasteryEffects).Concat(armorEquipContainer.MasteryEffects);
        var equip_weaponClampedTotal = ToClampedTotalEffects(EquipContainer.EquipWeaponEffects.ToList());
        var leftClampedTotal = ToClampedTotalEffects(leftWeaponEquipContainer.EquipWeaponEffects.ToList());
        var armorClampedTotal = ToClampedTotalEffects(armorEquipContainer.EquipWeaponEffects.ToList());
        var clampedArmorEffectsTotal = ToClampedTotalEffects(equipArmorEffectsAll.ToList());
        var clampedMasteryEffects = ToClampedEffects(masteryEffectsAll.ToList());

        if (rightWeapon != null)
        {
            // The right weapon's two-handed flag is passed through, and its result is added to the
            // right-hand slots only.
            var calcedStatusRight = rightWeapon.CalcStatus(skillEffectContainer, EquipContainer, ref equip_weaponClampedTotal, ref clampedArmorEffectsTotal, clampedMasteryEffects, rightWeapon.SrcData.IsTwoHandedWeapon, costPenalty, false);
            var withRight = true;
            var withLeft = false;
            ownStatus.AddCalcedStatus(withRight, withLeft, calcedStatusRight);
        }
        else if (rightSubWeapons != null)
        {
            UnityEngine.Debug.LogWarning("main weapon is null. but sub weapons exist. ( sub weapons's effect not used )");
        }

        if (leftWeapon != null)
        {

            // For the left item the flag is set whenever it is not a one-handed weapon, and the
            // result goes to the left-hand slots only.
            var calcedStatusLeft = leftWeapon.CalcStatus(skillEffectContainer, leftWeaponEquipContainer, ref leftClampedTotal, ref clampedArmorEffectsTotal, clampedMasteryEffects, !leftWeapon.SrcData.IsOneHandedWeapon, costPenalty, true);
            var withRight = false;
            var withLeft = true;
            ownStatus.AddCalcedStatus(withRight, withLeft, calcedStatusLeft);
        }
        else if (leftSubWeapons != null)
        {
            UnityEngine.Debug.LogWarning("main weapon is null. but sub weapons exist. ( sub weapons's effect not used )");
        }

        // Each armor piece is computed with a container holding only its own effects but the
        // shared clamped totals, then added to both hands, so its attack and critical values count
        // for each hand while defence, block and weight are added once per piece.
        foreach (var changed in equips_changed)
        {
            EquipEffectContainer calcedEquipEffect_armor = new EquipEffectContainer();
            calcedEquipEffect_armor.TakeFromEquip(changed);
            var calcedStatus = changed.CalcStatus(skillEffectContainer, calcedEquipEffect_armor, ref armorClampedTotal, ref clampedArmorEffectsTotal, clampedMasteryEffects, bDualWeapon, costPenalty, false);

            var withRight = true;
            var withLeft = true;
            ownStatus.AddCalcedStatus(withRight, withLeft, calcedStatus);
        }
        if(subEquips_changed != null)
        {
            foreach (var changed in subEquips_changed)
            {
                SubEquipEffectContainer calcedEquipEffect_armor = new SubEquipEffectContainer();
                calcedEquipEffect_armor.TakeFromSubEquip(changed);
                var calcedStatus = changed.CalcSubStatus(skillEffectContainer, calcedEquipEffect_armor, ref armorClampedTotal, ref clampedArmorEffectsTotal, clampedMasteryEffects, bDualWeapon, costPenalty);

                var withRight = true;
                var withLeft = true;
                ownStatus.AddCalcedStatus(withRight, withLeft, calcedStatus);
            }
        }

        // 무기 마법효과
        masteryAdditionalBuffer = CalculateMagicEffectBuffer(equips, skillEffectContainer, clampedMasteryEffects, bDualWeapon);
    }

    /// <summary>
    /// Collects the magic effects targeted by mastery effects from passive skills and equipment
    /// into a buffer, keeping only those whose mastery requirement matches the type of at least one
    /// equipped item.
    /// </summary>
    private static CMagicEffectBuffer CalculateMagicEffectBuffer(List<ItemInstance> equips, PassiveSkillEffectContainer skillEffectContainer, List<Effect> equipMasteryEffects, bool bDualWeapon)
    {
        var buffer = new CMagicEffectBuffer();
        var mastertType = new List<e_MasteryType>();
        foreach(var item in equips)
        {
            // Each item's mastery type is adjusted for dual wielding before conversion, so the
            // same item can match different mastery effects with one or two weapons.
            mastertType.Add(item.SrcData.MasteryType.ToMagicEffectWithDual(bDualWeapon).ToMasteryType());
        }
        foreach (var skillEffect in skillEffectContainer.MasteryEffects.Concat(equipMasteryEffects))
        {
            // isInvalid stays true only when no equipped type validates the effect; with no
            // equipped items it is always true and every effect is skipped.
            bool isInvalid = true;
            foreach(var type in mastertType)
            {
                isInvalid &= !skillEffect.Src.IsValidByMasteryType(type);
            }
            if (isInvalid)
                continue;

            var masteryTarget = skillEffect.Src.MasteryTarget;
            if (masteryTarget == null)
                continue;

            foreach (var eSrcMagic in masteryTarget.TargetMagicEffects)
            {
                // Targets that are themselves mastery, weapon-equip or armor-equip effects are
                // skipped; only the remaining magic effects receive the term and value.
                if (EffectContainerBase.IsMastery(eSrcMagic))
                    continue;
                if (EffectContainerBase.IsEquipWeapon(eSrcMagic))
                    continue;
                if (EffectContainerBase.IsEquipArmor(eSrcMagic))
                    continue;

                var buf = buffer.Get(eSrcMagic);
                // AddTerm is called on the buffer slot of that magic effect once for each matching
                // mastery effect, with that effect's term and value.
                buf.AddTerm(skillEffect.Src.Term, skillEffect.Value);
            }
        }
        return buffer;
    }

    /// <summary>
    /// Right-hand values go to the ...Right slots and left-hand values to the
    /// ...Left slots; defence, block and weight are added once for every call
    /// regardless of hand.
    /// </summary>
    public static void AddCalcedStatus(this PlayerStatus status, bool withRight, bool withLeft, CalcedEquipmentStatus calcedStatus)
    {
        if (withRight)
        {
            status[e_CharStatus.AtkMaxRight] += calcedStatus.AtkMax;
            status[e_CharStatus.AtkMinRight] += calcedStatus.AtkMin;
            status[e_CharStatus.CriticalRight] += calcedStatus.CriticalRate;
            status[e_CharStatus.AttrAtkMaxRight] += calcedStatus.AttrAtkMax;
            status[e_CharStatus.AttrAtkMinRight] += calcedStatus.AttrAtkMin;
        }
        if (withLeft)
        {
            status[e_CharStatus.AtkMaxLeft] += calcedStatus.AtkMax;
            status[e_CharStatus.AtkMinLeft] += calcedStatus.AtkMin;
            status[e_CharStatus.CriticalLeft] += calcedStatus.CriticalRate;
            status[e_CharStatus.AttrAtkMaxLeft] += calcedStatus.AttrAtkMax;
            status[e_CharStatus.AttrAtkMinLeft] += calcedStatus.AttrAtkMin;
        }
        status[e_CharStatus.Def] += calcedStatus.Def;
        // Four attribute defence slots are filled by offset from AttrDefSum_Fire, paired with the
        // attribute kinds counted from Fire, so both enums must keep those four entries
        // consecutive and in the same order.
        for (int i = 0; i < 4; ++i)
        {
            var attrType = e_CharStatus.AttrDefSum_Fire + i;
            var attrKind = e_AttributeKind.Fire + i;
            status[attrType] += calcedStatus.AttrDefs[attrKind];
        }

        // Armor Physics
        status[e_CharStatus.BlockRate] += calcedStatus.BlockRate;
        status[e_CharStatus.BlockDamageReduce] += calcedStatus.BlockDamageReduce;
        status[e_CharStatus.Weight] += calcedStatus.Weight;
    }

    /// <summary>
    /// Clamps the accumulated stats in place; values added after this call are not limited.
    /// </summary>
    public static void SetStatusLimit(this PlayerStatus status)
    {
        Action<e_CharStatus, double> StatusLimitMax = (st, max) => status[st] = Math.Min(status[st], max);
        Action<e_CharStatus, double> StatusLimitMin = (st, min) => status[st] = Math.Max(status[st], min);

        // Both hand critical rates share one cap from the common parameter table, and block rate
        // has its own.
        var limitCriticalRate = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.PLAYER_CRIT_CAP);
        StatusLimitMax(e_CharStatus.CriticalRight, limitCriticalRate);
        StatusLimitMax(e_CharStatus.CriticalLeft, limitCriticalRate);

        var limitBlockRate = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.PLAYER_BLOCK_CAP);
        StatusLimitMax(e_CharStatus.BlockRate, limitBlockRate);

        // Each minimum is lowered to its maximum if it exceeds it; for example, AtkMinLeft 50 with
        // AtkMaxLeft 40 becomes 40. Maxima are never raised.
        StatusLimitMax(e_CharStatus.AtkMinLeft, status[e_CharStatus.AtkMaxLeft]);
        StatusLimitMax(e_CharStatus.AtkMinRight, status[e_CharStatus.AtkMaxRight]);
        StatusLimitMax(e_CharStatus.AttrAtkMinLeft, status[e_CharStatus.AttrAtkMaxLeft]);
        StatusLimitMax(e_CharStatus.AttrAtkMinRight, status[e_CharStatus.AttrAtkMaxRight]);

        // The four elemental attribute attack pairs follow AttrAtkMinLeft and AttrAtkMaxLeft at
        // offsets 1 to 4, and likewise for the right hand.
        for (int i = 1; i <= 4; ++i)
        {
            StatusLimitMax(e_CharStatus.AttrAtkMinLeft + i, status[e_CharStatus.AttrAtkMaxLeft + i]);
        }
        for (int i = 1; i <= 4; ++i)
        {
            StatusLimitMax(e_CharStatus.AttrAtkMinRight + i, status[e_CharStatus.AttrAtkMaxRight + i]);
        }

        // Lower bounds run after the caps, so they win if a cap falls below them; MaxHP is kept at
        // 1 or more.
        StatusLimitMin(e_CharStatus.MaxHP, 1);
        foreach (var type in zeroMins)
        {
            StatusLimitMin(type, 0);
        }

    }
}
