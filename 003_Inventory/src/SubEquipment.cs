/*
 * Wraps an item held in one of four sub-slots and scales its effects by a per-slot percentage
 * taken from common parameters. Rate is fixed at construction from the static table. Both
 * extraction methods multiply each effect value by Rate / 100, and CalcSubStatus hands this object
 * to CalcedSubEquipmentStatus, which computes the status from its item.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

public class SubEquipment {
  /// <summary>
  /// The four rates are read once, when the type is initialised. Later changes to the loaded common
  /// parameters are not reflected here.
  /// </summary>
  private static readonly Dictionary<ValueWrapper<SubSlotPlace>, UInt32> effectiveRates = new Dictionary<ValueWrapper<SubSlotPlace>, UInt32>() {
    {
      SubSlotPlace.First.AsReferenceType(),
      (UInt32) CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.FIRST_SUB_EQUIPMENT_EFFECTIVE_RATE)
    },
    {
      SubSlotPlace.Second.AsReferenceType(),
      (UInt32) CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.SECOND_SUB_EQUIPMENT_EFFECTIVE_RATE)
    },
    {
      SubSlotPlace.Third.AsReferenceType(),
      (UInt32) CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.THIRD_SUB_EQUIPMENT_EFFECTIVE_RATE)
    },
    {
      SubSlotPlace.Fourth.AsReferenceType(),
      (UInt32) CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.FOURTH_SUB_EQUIPMENT_EFFECTIVE_RATE)
    }
  };

  public SubEquipment(t_ItemData itemData, SubSlotPlace place, e_EquipType type) {
    Item = new ItemInstance(itemData);
    Place = place;
    Type = type;
    // The indexer throws KeyNotFoundException for any place other than First to Fourth.
    Rate = effectiveRates[place.AsReferenceType()];
  }

  public SubEquipment(ItemInstance item, SubSlotPlace place, e_EquipType type) {
    Item = item;
    Place = place;
    Type = type;
    Rate = effectiveRates[place.AsReferenceType()];
  }

  public ItemInstance Item { get; private set; }

  public SubSlotPlace Place { get; private set; }

  public e_EquipType Type { get; private set; }

  public UInt32 Rate { get; private set; }

  public ReadOnlyCollection<Effect> ExtractEnableEffects() {
    ReadOnlyCollection<CEquipmentSlot> enableEquipmentSlots = Item.EnableEquipmentSlots;
    // Effects come only from the enabled slots' attached magic effects.
    IEnumerable<CMagicEffectOne> cMagicEffectOnes = enableEquipmentSlots.Select(slot => slot.AttachedMagicEffect).DropNull();
    IEnumerable<Effect> enableEffects = cMagicEffectOnes.SelectMany(me => me.Effects);
    // Rate is a percentage: a value of 40 with Rate 50 becomes 40 * 50 / 100.0 = 20. ToList fixes
    // the results, so the returned collection is not re-evaluated.
    List<Effect> effects = enableEffects.Select(effect => new Effect(effect.Src, effect.Value * Rate / 100.0)).ToList();
    return effects.AsReadOnly();
  }

  public ReadOnlyCollection<Effect> ExtractEnableSocketEffects() {
    List<Effect> lst = new List<Effect>();
    List<GemSocket> gemSockets = Item.GemSockets;
    for (Int32 i = 0; i < gemSockets.Count; i++) {
      // Unlike ExtractEnableEffects, every gem socket counts with no enabled filter, and each
      // socket's bonusEffect is wrapped in a new CMagicEffectOne.
      CMagicEffectOne cMagicEffectOne = new CMagicEffectOne(gemSockets[i].bonusEffect);
      ReadOnlyCollection<Effect> effects = cMagicEffectOne.Effects;
      for (Int32 j = 0; j < effects.Count; j++) {
        Effect effect = effects[j];
        lst.Add(new Effect(effect.Src, effect.Value * Rate / 100.0));
      }
    }
    return new ReadOnlyCollection<Effect>(lst);
  }

  public CalcedSubEquipmentStatus CalcSubStatus(
    PassiveSkillEffectContainer skillEffectContainer,
    SubEquipEffectContainer subEquipEffectContainer,
    ref Dictionary<SubEquipBonusHelper.TotalEffectKey, Double> remainEquipWeaponTotalEffects,
    ref Dictionary<SubEquipBonusHelper.TotalEffectKey, Double> remainEquipArmorTotalEffects,
    List<Effect> equipMasteryEffects,
    Boolean bDualWeapon,
    EquipCostPenalty costPenalty) {
    return new CalcedSubEquipmentStatus(this, skillEffectContainer, subEquipEffectContainer, ref remainEquipWeaponTotalEffects,
      ref remainEquipArmorTotalEffects, equipMasteryEffects, bDualWeapon, costPenalty);
  }
}
