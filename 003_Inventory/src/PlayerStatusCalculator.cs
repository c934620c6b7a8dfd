/*
 * Computes a player's final status from a seed of class, level, learned skills, equipped items and
 * sub-equipment, and previews the status that would result from equipping a given item.
 * TotalStatus takes the base status from BaseStatus, then applies the combined buffer from
 * TotalBuffer, combination attacks and the status limit, in that order. TotalBuffer merges
 * passive-skill effects, clamped equip and sub-equip totals, and the mastery bonus that BaseStatus
 * collects. CalcTryEquipedTotalStatus repeats that pipeline on a hypothetical equipment list that
 * ChangedEquipList builds with GetHandEquipFlags, and adjusts the cost penalty through
 * CheckCostLessThanCapacity. The preview reads sub-equipment and cost figures from the own
 * player's singletons, not from the seed.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>最終的なプレイヤ里ステータスの計算処理</summary>
internal static class PlayerStatusCalculator
{
    /// <summary>与えられたStatusSeedから最終的なStatus値を作成します</summary>
    /// <returns>PlayerStatus データ</returns>
    /// <param name="statusSeed">Status seed.</param>
    public static PlayerStatus TotalStatus(PlayerStatusSeed statusSeed)
    {
        // A default PlayerStatus is returned on any missing seed part, so callers get an empty
        // status and a log warning rather than an exception.
        PlayerStatus result = new PlayerStatus();
        if (statusSeed == null)
        {
            Debug.LogWarning("statusSeed is null");
            return result;
        }
        if (statusSeed.LearnedSkills == null)
        {
            Debug.LogWarning("statusSeed.LearnedSkills is null");
            return result;
        }
        if (statusSeed.EquippingItems == null)
        {
            Debug.LogWarning("statusSeed.EquippingItems is null");
            return result;
        }
        if (statusSeed.SubEquipmentHolder == null)
        {
            Debug.LogWarning("statusSeed.SubEquipmentHolder is null");
            return result;
        }
        // BaseStatus applies the same null checks again, so passing them here means it does the
        // full level, class and equipment calculation.
        result.Set(BaseStatus(statusSeed).Status);
        ItemInstance rightWeapon = statusSeed.EquippingItems.FindByEquippedPosition(e_EquipType.RHand);
        ItemInstance leftWeapon = statusSeed.EquippingItems.FindByEquippedPosition(e_EquipType.LHand);
        // TotalBuffer calls BaseStatus a second time to get the mastery buffer, so the base
        // calculation runs twice per TotalStatus call. The buffer is applied after the base values
        // are set, and the two hand weapons are passed so that hand-specific effects can use them.
        MagicEffectApplier.AffectMagicEffect(result, TotalBuffer(statusSeed), rightWeapon, leftWeapon);
        CombinationAttackApplier.AffectCombinationAttack(result, rightWeapon, leftWeapon, null);
        // The limit is applied last so that buffs and combination attacks cannot push values past
        // it.
        result.SetStatusLimit();
        return result;
    }

    /// <summary>装備によるバフは考えずに、現状のメイン・サブ装備を元にした時のステータスを作成します</summary>
    /// <returns>BaseStatusData</returns>
    /// <param name="statusSeed">Status seed.</param>
    public static BaseStatusData BaseStatus(PlayerStatusSeed statusSeed)
    {
        // Both members are filled with empty objects before the checks, so early returns never
        // hand back null Status or MasteryAdditionalBuffer.
        BaseStatusData result = new BaseStatusData();
        result.Status = new PlayerStatus();
        result.MasteryAdditionalBuffer = new CMagicEffectBuffer();
        if (statusSeed == null)
        {
            Debug.LogWarning("statusSeed is null");
            return result;
        }
        if (statusSeed.LearnedSkills == null)
        {
            Debug.LogWarning("statusSeed.LearnedSkills is null");
            return result;
        }
        if (statusSeed.EquippingItems == null)
        {
            Debug.LogWarning("statusSeed.EquippingItems is null");
            return result;
        }
        if (statusSeed.SubEquipmentHolder == null)
        {
            Debug.LogWarning("statusSeed.SubEquipmentHolder is null");
            return result;
        }
        CMagicEffectBuffer tmpMasteryBonusBuffer = new CMagicEffectBuffer();
        // The lobby level range is read even off PvP maps, but it is used only inside the PvP
        // branch.
        uint level_limit = CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.PVP_LOBBY_LEVEL_RANGE);
        uint level = statusSeed.Level;
        if (MainScene.IsPvPMap())
        {
            // On a PvP map the seed level is replaced by the value PvPCommon derives from the
            // level, the level cap and the lobby range. Off PvP maps the seed level is used as is.
            level = PvPCommon.CalcMatchingLimitLevel(new CharacterLevel(level), new CharacterLevel(CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.LEVEL_CAP)), new CharacterLevel(level_limit)).Value;
        }
        // The penalty is built from the own player's current capacity and total cost, not from the
        // seed, with 0 as the other-slot cost.
        EquipCostPenalty equipCostPenalty = new EquipCostPenalty(COwnPlayerData.Instance.EquipCostCapacity, COwnPlayerData.Instance.EquipTotalCost, 0);
        // The level entry sets the values first and the class entry is applied next, so AddByEquip
        // adds equipment on top of both.
        result.Status.SetByPlayerStatus(PlayerStatusLoader.Instance.FindStatus(statusSeed.PlayerClass, level));
        result.Status.SetByClassStatus(ClassStatusLoader.Instance.Find(statusSeed.PlayerClass));
        // AddByEquip fills tmpMasteryBonusBuffer through ref, and that buffer is exposed as
        // MasteryAdditionalBuffer for TotalBuffer to merge.
        result.Status.AddByEquip(ref tmpMasteryBonusBuffer, SkillEffectContainer(statusSeed.LearnedSkills), EquipEffectContainer(statusSeed.EquippingItems), SubEquipEffectContainer(statusSeed.SubEquipmentHolder), statusSeed.EquippingItems, statusSeed.SubEquipmentHolder, equipCostPenalty);
        result.MasteryAdditionalBuffer = tmpMasteryBonusBuffer;
        return result;
    }

    /// <summary>最終的なBuffを作成します</summary>
    /// <returns>CMagicEffectBuffer</returns>
    /// <param name="statusSeed">Status seed.</param>
    public static CMagicEffectBuffer TotalBuffer(PlayerStatusSeed statusSeed)
    {
        // Unlike TotalStatus, only a null seed is checked here. Null skill or equipment parts are
        // handled by the container helpers, which log and return empty containers.
        CMagicEffectBuffer result = new CMagicEffectBuffer();
        if (statusSeed == null)
        {
            Debug.LogWarning("statusSeed is null");
            return result;
        }
        // Passive-skill effects go into the buffer term by term and are not clamped.
        foreach (Effect effect in SkillEffectContainer(statusSeed.LearnedSkills).StatusEffects)
        {
            result.AddTerm(effect.Src.Effect, effect.Src.NpcTargetGroupId, effect.Src.Term, effect.Value);
        }
        // Main-equip and sub-equip effects are pooled into one list before totalling, so matching
        // effect, target group and term keys from both sources sum into one entry before the
        // clamp.
        Dictionary<SubEquipBonusHelper.TotalEffectKey, double> dictionary = SubEquipBonusHelper.CalcTotalEffectList((from x in EquipEffectContainer(statusSeed.EquippingItems).StatusEffects.Concat(SubEquipEffectContainer(statusSeed.SubEquipmentHolder).StatusEffects)
                                                                                                                    select x).ToList<Effect>());
        // The clamp works on the summed totals in place, so the limit caps the combined equip and
        // sub-equip value, not each item's value.
        SubEquipBonusHelper.ClampedTotalEffectList(ref dictionary);
        foreach (KeyValuePair<SubEquipBonusHelper.TotalEffectKey, double> keyValuePair in dictionary)
        {
            result.AddTerm(keyValuePair.Key.effect, keyValuePair.Key.npcTargetGroupId, keyValuePair.Key.term, keyValuePair.Value);
        }
        // BaseStatus is computed here only to get its mastery buffer, which is added after the
        // skill and equipment terms.
        BaseStatusData baseStatusData = BaseStatus(statusSeed);
        result.Add(baseStatusData.MasteryAdditionalBuffer);
        return result;
    }

    /// <summary>パッシブスキルによるエフェクトのコンテナを作成します</summary>
    /// <returns>PassiveSkillEffectContainer</returns>
    /// <param name="learnedSkills">ラーンしてるスキルリスト</param>
    private static PassiveSkillEffectContainer SkillEffectContainer(List<LearnedSkillInstance> learnedSkills)
    {
        // Returns an empty container on null, so callers can enumerate StatusEffects without their
        // own null check.
        PassiveSkillEffectContainer result = new PassiveSkillEffectContainer();
        if (learnedSkills == null)
        {
            Debug.LogWarning("learnedSkills is null");
            return result;
        }
        result.TakeFromPassiveSkills(learnedSkills);
        return result;
    }

    /// <summary>装備によるエフェクトのコンテナを作成します</summary>
    /// <returns>EquipEffectContainer</returns>
    /// <param name="equippingItems">現在装備中のアイテムリスト</param>
    private static EquipEffectContainer EquipEffectContainer(EquippingItems equippingItems)
    {
        EquipEffectContainer result = new EquipEffectContainer();
        if (equippingItems == null)
        {
            Debug.LogWarning("equippingItems is null");
            return result;
        }
        result.TakeFromEquips(equippingItems);
        return result;
    }

    /// <summary>サブ装備によるエフェクトのコンテナを作成します</summary>
    /// <returns>EquipEffectContainer</returns>
    /// <param name="subEquipmentHolder">現在装備中のアイテムリスト</param>
    private static SubEquipEffectContainer SubEquipEffectContainer(SubEquipmentHolder subEquipmentHolder)
    {
        SubEquipEffectContainer result = new SubEquipEffectContainer();
        if (subEquipmentHolder == null)
        {
            Debug.LogWarning("SubEquipmentHolder is null");
            return result;
        }
        result.TakeFromSubEquipHolder(subEquipmentHolder);
        return result;
    }

    /// <summary>指定したアイテムを装備した場合の最終的なステータスを作成します</summary>
    /// <returns>PlayerStatus データ</returns>
    /// <param name="statusSeed">Status seed.</param>
    /// <param name="outRightWeapon">装備後の右手武器</param>
    /// <param name="outLeftWeapon">装備後の左手武器</param>
    /// <param name="outUseRightAttack">右手の攻撃を使うかどうか</param>
    /// <param name="tryEquip">装備しようとしているアイテム</param>
    public static PlayerStatus CalcTryEquipedTotalStatus(PlayerStatusSeed statusSeed, out ItemInstance outRightWeapon, out ItemInstance outLeftWeapon, out bool outUseRightAttack, ItemInstance tryEquip)
    {
        // Out parameters are assigned before any early return, so callers get null weapons and
        // false when the seed is incomplete.
        outRightWeapon = null;
        outLeftWeapon = null;
        outUseRightAttack = false;
        if (statusSeed == null)
        {
            Debug.LogWarning("statusSeed is null");
            return new PlayerStatus();
        }
        if (statusSeed.LearnedSkills == null)
        {
            Debug.LogWarning("statusSeed.LearnedSkills is null");
            return new PlayerStatus();
        }
        if (statusSeed.EquippingItems == null)
        {
            Debug.LogWarning("statusSeed.EquippingItems is null");
            return new PlayerStatus();
        }
        if (statusSeed.SubEquipmentHolder == null)
        {
            Debug.LogWarning("statusSeed.SubEquipmentHolder is null");
            return new PlayerStatus();
        }
        // Item1 is the would-be equipment list, Item2 and Item3 are the right and left weapons
        // after the change, and Item4 is the right-attack flag.
        Tuple<List<ItemInstance>, ItemInstance, ItemInstance, bool> changedEquip = ChangedEquipList(statusSeed.EquippingItems, tryEquip);
        List<ItemInstance> equipList = changedEquip.Item1;
        ItemInstance rightWeapon = changedEquip.Item2;
        ItemInstance leftWeapon = changedEquip.Item3;
        bool useRightAttack = changedEquip.Item4;
        // Sub-equipment comes from the own player's character, not from
        // statusSeed.SubEquipmentHolder, which is checked above but not used after this point.
        SubEquipmentHolder subEquipmentHolder = CharManager.Instance.OwnPlayer.SubEquipments;
        CMagicEffectBuffer buffer = new CMagicEffectBuffer();
        PassiveSkillEffectContainer skillEffects = new PassiveSkillEffectContainer();
        EquipEffectContainer equipEffects = new EquipEffectContainer();
        SubEquipEffectContainer subEquipEffects = new SubEquipEffectContainer();
        // The buffer is built the same way as in TotalBuffer: unclamped skill terms first, then
        // clamped equip and sub-equip totals, with the hypothetical list in place of the current
        // equipment.
        skillEffects.TakeFromPassiveSkills(statusSeed.LearnedSkills);
        foreach (Effect effect in skillEffects.StatusEffects)
        {
            buffer.AddTerm(effect.Src.Effect, effect.Src.NpcTargetGroupId, effect.Src.Term, effect.Value);
        }
        equipEffects.TakeFromEquips(equipList);
        subEquipEffects.TakeFromSubEquipHolder(subEquipmentHolder);
        Dictionary<SubEquipBonusHelper.TotalEffectKey, double> dictionary = SubEquipBonusHelper.CalcTotalEffectList(equipEffects.StatusEffects.Concat(subEquipEffects.StatusEffects).ToList<Effect>());
        SubEquipBonusHelper.ClampedTotalEffectList(ref dictionary);
        foreach (KeyValuePair<SubEquipBonusHelper.TotalEffectKey, double> keyValuePair in dictionary)
        {
            buffer.AddTerm(keyValuePair.Key.effect, keyValuePair.Key.npcTargetGroupId, keyValuePair.Key.term, keyValuePair.Value);
        }
        ushort totalCost = 0;
        ushort otherSlotTotalCost = 0;
        // A one-handed weapon gets two cost figures, the total for slot value 3 and a second one
        // for slot value 2, and the second goes into the penalty as the other-slot cost. Other
        // items pass -1 and leave the other-slot cost at 0.
        if (tryEquip.SrcData.IsOneHandedWeapon)
        {
            totalCost = (ushort)CheckCostLessThanCapacity(statusSeed.EquippingItems, tryEquip, 3);
            otherSlotTotalCost = (ushort)CheckCostLessThanCapacity(statusSeed.EquippingItems, tryEquip, 2);
        }
        else
        {
            totalCost = (ushort)CheckCostLessThanCapacity(statusSeed.EquippingItems, tryEquip, -1);
        }
        EquipCostPenalty equipCostPenalty = new EquipCostPenalty(COwnPlayerData.Instance.EquipCostCapacity, totalCost, otherSlotTotalCost);
        PlayerStatus result = new PlayerStatus();
        // The seed level is used directly here, with no PvP level adjustment as in BaseStatus.
        result.SetByPlayerStatus(PlayerStatusLoader.Instance.FindStatus(statusSeed.PlayerClass, statusSeed.Level));
        result.SetByClassStatus(ClassStatusLoader.Instance.Find(statusSeed.PlayerClass));
        CMagicEffectBuffer masteryBonusBuffer = new CMagicEffectBuffer();
        List<SubEquipment> rightSubEquipments = subEquipmentHolder == null ? null : subEquipmentHolder.GetFromType(e_EquipType.RHand);
        List<SubEquipment> leftSubEquipments = subEquipmentHolder == null ? null : subEquipmentHolder.GetFromType(e_EquipType.LHand);
        // This AddByEquip overload also receives the hypothetical weapons and each hand's
        // sub-equipment lists, so the hand-based values follow the preview rather than what is
        // currently equipped.
        result.AddByEquip(ref masteryBonusBuffer, skillEffects, equipEffects, subEquipEffects, equipList, subEquipmentHolder, rightWeapon, leftWeapon, rightSubEquipments, leftSubEquipments, equipCostPenalty);
        // The mastery bonus is merged only after AddByEquip has filled it, and before the buffer
        // is applied.
        buffer.Add(masteryBonusBuffer);
        MagicEffectApplier.AffectMagicEffect(result, buffer, rightWeapon, leftWeapon);
        // Unlike TotalStatus, the item being tried is passed, so combination attacks can take it
        // into account.
        CombinationAttackApplier.AffectCombinationAttack(result, rightWeapon, leftWeapon, tryEquip);
        result.SetStatusLimit();
        outRightWeapon = rightWeapon;
        outLeftWeapon = leftWeapon;
        outUseRightAttack = useRightAttack;
        return result;
    }

    /// <summary>手持ち装備を入れ替える際に、左右それぞれ外すか・付けるかを判別して出力します</summary>
    /// <returns>右を外す/左を外す/右に付ける/左に付ける</returns>
    /// <param name="useRightAttack">右手の攻撃を使うかどうか</param>
    /// <param name="equipping"></param>
    /// <param name="oneHandList">装備中の片手武器リスト</param>
    /// <param name="haveTwoHandedWeapon">両手武器を装備中か</param>
    /// <param name="haveShield">盾を装備中か</param>
    /// <param name="tryEquip">装備しようとしているアイテム</param>
    private static Tuple<bool, bool, bool, bool> GetHandEquipFlags(out bool useRightAttack, EquippingItems equipping, List<ItemInstance> oneHandList, bool haveTwoHandedWeapon, bool haveShield, ItemInstance tryEquip)
    {
        // The tuple is (remove right, remove left, equip right, equip left). For example, with a
        // one-handed weapon and a shield equipped and a shield being tried, the result (false,
        // true, false, true) replaces only the left hand.
        useRightAttack = false;
        // A two-handed weapon clears both hands and occupies both, whatever is equipped.
        if (tryEquip.SrcData.IsTwoHandedWeapon)
        {
            return new Tuple<bool, bool, bool, bool>(true, true, true, true);
        }
        if (haveTwoHandedWeapon)
        {
            // A shield is ignored while a two-handed weapon is held: no removal, no equip, so
            // ChangedEquipList leaves the list unchanged.
            if (tryEquip.SrcData.IsShield)
            {
                return new Tuple<bool, bool, bool, bool>(false, false, false, false);
            }
            if (tryEquip.SrcData.IsOneHandedWeapon)
            {
                // A one-handed weapon replaces the two-handed weapon in both hands but goes only
                // into the right.
                return new Tuple<bool, bool, bool, bool>(true, true, true, false);
            }
        }
        else if (oneHandList.Count<ItemInstance>() == 1 && haveShield)
        {
            if (tryEquip.SrcData.IsShield)
            {
                return new Tuple<bool, bool, bool, bool>(false, true, false, true);
            }
            if (tryEquip.SrcData.IsOneHandedWeapon)
            {
                // A matching DualWeaponType makes the item replace both the weapon and the shield,
                // in both hands. Otherwise only the right hand is swapped and the shield stays.
                if (oneHandList[0].SrcData.DualWeaponType == tryEquip.SrcData.DualWeaponType)
                {
                    return new Tuple<bool, bool, bool, bool>(true, true, true, true);
                }
                return new Tuple<bool, bool, bool, bool>(true, false, true, false);
            }
        }
        else if (oneHandList.Count<ItemInstance>() == 1)
        {
            if (tryEquip.SrcData.IsShield)
            {
                // With one weapon and no shield, the shield is added to the left hand without
                // removing anything.
                return new Tuple<bool, bool, bool, bool>(false, false, false, true);
            }
            if (tryEquip.SrcData.IsOneHandedWeapon)
            {
                if (oneHandList[0].SrcData.DualWeaponType == tryEquip.SrcData.DualWeaponType)
                {
                    // A matching type keeps both hands: the right weapon is replaced and the item
                    // is also placed on the left.
                    return new Tuple<bool, bool, bool, bool>(true, false, true, true);
                }
                return new Tuple<bool, bool, bool, bool>(true, false, true, false);
            }
        }
        else if (oneHandList.Count<ItemInstance>() == 2)
        {
            if (tryEquip.SrcData.IsShield)
            {
                return new Tuple<bool, bool, bool, bool>(false, true, false, true);
            }
            if (tryEquip.SrcData.IsOneHandedWeapon)
            {
                // Only the first listed weapon's type is compared. When it matches, both hands
                // take the item and the right-attack flag is set, which no other case does.
                if (oneHandList[0].SrcData.DualWeaponType == tryEquip.SrcData.DualWeaponType)
                {
                    useRightAttack = true;
                    return new Tuple<bool, bool, bool, bool>(true, true, true, true);
                }
                // A different type clears both weapons and puts the item in the right hand alone.
                return new Tuple<bool, bool, bool, bool>(true, true, true, false);
            }
        }
        else if (oneHandList.Count<ItemInstance>() == 0)
        {
            if (tryEquip.SrcData.IsShield)
            {
                return new Tuple<bool, bool, bool, bool>(false, true, false, true);
            }
            if (tryEquip.SrcData.IsOneHandedWeapon)
            {
                // With empty hands, a one-handed weapon goes to the right hand and a shield goes
                // to the left.
                return new Tuple<bool, bool, bool, bool>(true, false, true, false);
            }
        }
        // This is reached whenever no case matches. It is also reached when a branch's item is
        // neither shield nor one-handed weapon.
        throw new Exception("select item type is illegal.");
    }

    /// <summary>現在の装備リストから、指定したアイテムいれた場合の装備リストを作成します</summary>
    /// <returns>装備リスト</returns>
    /// <param name="equipping"></param>
    /// <param name="tryEquip"></param>
    private static Tuple<List<ItemInstance>, ItemInstance, ItemInstance, bool> ChangedEquipList(EquippingItems equipping, ItemInstance tryEquip)
    {
        // Starts from the current hand weapons, which are overwritten below according to the
        // flags.
        ItemInstance rightWeapon = equipping.FindByEquippedPosition(e_EquipType.RHand);
        ItemInstance leftWeapon = equipping.FindByEquippedPosition(e_EquipType.LHand);
        bool useRightAttack = false;
        List<ItemInstance> list = new List<ItemInstance>();
        ItemSrc srcData = tryEquip.SrcData;
        if (srcData.IsShield || srcData.IsOneHandedWeapon || srcData.IsTwoHandedWeapon)
        {
            // A two-handed weapon is detected through the left-hand slot alone.
            bool haveTwoHandedWeapon = leftWeapon != null && leftWeapon.SrcData.IsTwoHandedWeapon;
            bool haveShield = equipping.Equipments.Values.Any((ItemInstance x) => x.SrcData.IsShield);
            List<ItemInstance> oneHandList = (from x in equipping.Equipments.Values
                                              where x.SrcData.IsOneHandedWeapon
                                              select x).ToList<ItemInstance>();
            Tuple<bool, bool, bool, bool> handEquipFlags = GetHandEquipFlags(out useRightAttack, equipping, oneHandList, haveTwoHandedWeapon, haveShield, tryEquip);
            bool rightRemove = handEquipFlags.Item1;
            bool leftRemove = handEquipFlags.Item2;
            bool rightEquip = handEquipFlags.Item3;
            bool leftEquip = handEquipFlags.Item4;
            // Removal compares references, so a single instance held in both hands is dropped by
            // either flag.
            list = (from x in equipping.Equipments.Values
                    where (!rightRemove || x != rightWeapon) && (!leftRemove || x != leftWeapon)
                    select x).ToList<ItemInstance>();
            if (rightRemove)
            {
                rightWeapon = null;
            }
            if (leftRemove)
            {
                leftWeapon = null;
            }
            // The item is added once even when it goes into both hands, and Distinct below also
            // removes it if it was already equipped.
            if (rightEquip || leftEquip)
            {
                list.Add(tryEquip);
            }
            if (rightEquip)
            {
                rightWeapon = tryEquip;
            }
            if (leftEquip)
            {
                leftWeapon = tryEquip;
            }
        }
        else
        {
            // Non-hand items displace every equipped item whose EquipType shares any bit with the
            // new item's EquipType.
            list = (from x in equipping.Equipments.Values
                    where (x.EquipType & tryEquip.EquipType) == 0
                    select x).ToList<ItemInstance>();
            list.Add(tryEquip);
        }
        list = list.Distinct<ItemInstance>().ToList<ItemInstance>();
        return new Tuple<List<ItemInstance>, ItemInstance, ItemInstance, bool>(list, rightWeapon, leftWeapon, useRightAttack);
    }

    /// <summary>指定したスロットに与えられたアイテム乗せたときの装備コストの合計を返します</summary>
    /// <returns>装備コストの合計</returns>
    /// <param name="equippingItems">元になる装備リスト</param>
    /// <param name="newEquipItem">乗せようとしてるもの</param>
    /// <param name="equipSlotNo">どのスロットに乗せるか</param>
    private static int CheckCostLessThanCapacity(EquippingItems equippingItems, ItemInstance newEquipItem, int equipSlotNo)
    {
        int bonusEffectCost = PlayerStatusCalculator.GetBonusEffectCost(newEquipItem);
        // Starts from the own player's current total cost plus the new item's cost and bonus, then
        // subtracts the items it would displace. For example, item 10 + bonus 2 + current 30,
        // minus a displaced item of 8 + bonus 1, returns 33.
        int newTotalCost = newEquipItem.SrcData.Cost + bonusEffectCost + COwnPlayerData.Instance.EquipTotalCost;
        // equipSlotNo decides which equipped items FindRelativeItemList treats as displaced, and
        // each of them is subtracted once.
        List<ItemInstance> list = equippingItems.FindRelativeItemList(newEquipItem, equipSlotNo);
        list.ForEach(delegate (ItemInstance item)
        {
            newTotalCost -= item.SrcData.Cost + PlayerStatusCalculator.GetBonusEffectCost(item);
        });
        return newTotalCost;
    }

    /// <summary>アイテムのボーナスエフェクトコストを加算します</summary>
    /// <returns>加算済みのコスト</returns>
    /// <param name="item">計算元となるItemInstance</param>
    private static int GetBonusEffectCost(ItemInstance item)
    {
        // Bonus cost is summed from both gem sockets and enabled equipment slots. Only
        // CostBonusEffect effects count.
        int num = 0;
        for (int i = 0; i < item.GemSockets.Count; i++)
        {
            // Each socket's bonus effect is wrapped in CMagicEffectOne so its individual effects
            // can be enumerated.
            CMagicEffectOne magicEffectOne = new CMagicEffectOne(item.GemSockets[i].bonusEffect);
            foreach (Effect effect in magicEffectOne.Effects)
            {
                if (effect.Src.Effect == e_MagicEffect.CostBonusEffect)
                {
                    num += (int)effect.Value;
                }
            }
        }
        for (int j = 0; j < item.EnableEquipmentSlots.Count; j++)
        {
            // Slot bonuses are enumerated directly from BonusEffect without wrapping, unlike gem
            // sockets.
            foreach (Effect slotEffect in item.EnableEquipmentSlots[j].BonusEffect.Effects)
            {
                if (slotEffect.Src.Effect == e_MagicEffect.CostBonusEffect)
                {
                    num += (int)slotEffect.Value;
                }
            }
        }
        return num;
    }
}
