/*
 * Wraps a server equipment slot's bonus effect as a CMagicEffectOne. AttachedMagicEffect treats an
 * effect id of 0 as no effect.
 */
using SolteRex;

/// <summary>
/// アイテムの追加効果スロット (SolteRex.EquipmentSlot のクライアント側)
/// </summary>
public sealed class CEquipmentSlot
{
    public CEquipmentSlot(EquipmentSlot slot)
    {
        BonusEffect = new CMagicEffectOne(slot.bonusEffect);
    }

    /// <summary>追加効果</summary>
    public CMagicEffectOne BonusEffect { get; private set; }

    /// <summary>追加効果が付いていなければ null</summary>
    public CMagicEffectOne AttachedMagicEffect
    {
        get { return BonusEffect.MagicEffect.Id.Value == 0 ? null : BonusEffect; }
    }
}
