/*
 * Fills the inherited lists from equipment: each item's slot effects and gem bonuses pass through
 * Take, while Merge appends a sub-equipment container's already sorted lists.
 */
using System.Collections.Generic;

/// <summary>
/// 装備品の効果のコンテナ
/// </summary>
public class EquipEffectContainer : EffectContainerBase
{
    public void TakeFromEquip(ItemInstance item)
    {
        Take(EffectsOf(item));
    }

    public void TakeFromEquips(IEnumerable<ItemInstance> items)
    {
        foreach (var item in items) TakeFromEquip(item);
    }

    public void TakeFromEquips(EquippingItems equips)
    {
        TakeFromEquips(equips.Equipments.Values);
    }

    /// <summary>サブ装備の効果を合わせる</summary>
    public void Merge(SubEquipEffectContainer sub)
    {
        TakeAll(sub);
    }
}
