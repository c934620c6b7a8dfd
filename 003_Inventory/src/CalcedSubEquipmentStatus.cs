/*
 * Computes one sub-equipment item's status by running the inherited Calc with the sub-equipment
 * effects merged into a fresh equipment effect container. CalcBaseStatus is overridden to do
 * nothing, so base stats add nothing and only effects contribute.
 */
using System;
using System.Collections.Generic;

public class CalcedSubEquipmentStatus : CalcedEquipmentStatus {
  public CalcedSubEquipmentStatus(
    SubEquipment equip,
    PassiveSkillEffectContainer skillEffectContainer,
    SubEquipEffectContainer subEquipEffectContainer,
    ref Dictionary<SubEquipBonusHelper.TotalEffectKey, Double> remainEquipWeaponTotalEffects,
    ref Dictionary<SubEquipBonusHelper.TotalEffectKey, Double> remainEquipArmorTotalEffects,
    List<Effect> equipMasteryEffects,
    Boolean bDualWeapon,
    EquipCostPenalty costPenalty) {
    EquipEffectContainer equipEffectContainer = new EquipEffectContainer();
    equipEffectContainer.Merge(subEquipEffectContainer);
    // Passing the two dictionaries by ref means any change Calc makes to them, including replacing
    // them, is seen by the caller.
    Calc(equip.Item, skillEffectContainer, equipEffectContainer,
      ref remainEquipWeaponTotalEffects, ref remainEquipArmorTotalEffects, equipMasteryEffects, bDualWeapon, costPenalty, false);
  }

  protected override void CalcBaseStatus(ItemInstance a, EquipCostPenalty costPenalty, Boolean leftWeapon) {
    // 基礎ステータスはない
  }
}
