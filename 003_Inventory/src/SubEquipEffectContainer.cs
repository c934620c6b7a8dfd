/*
 * Collects sub equipment effects into the base container. Each piece adds its enabled effects
 * followed by its enabled socket effects, and a holder's pieces are copied into a list first. The
 * IsEffective override decides which of these effects count.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// サブ装備の効果のコンテナ (効果値はサブ装備の有効率を掛けた値)
/// </summary>
public class SubEquipEffectContainer : EffectContainerBase
{
    public void TakeFromSubEquip(SubEquipment sub)
    {
        Take(sub.ExtractEnableEffects().Concat(sub.ExtractEnableSocketEffects()));
    }

    public void TakeFromSubEquips(List<SubEquipment> subs)
    {
        subs.ForEach(TakeFromSubEquip);
    }

    public void TakeFromSubEquipHolder(SubEquipmentHolder holder)
    {
        TakeFromSubEquips(holder.AllSubEquipments.ToList());
    }

    /// <summary>
    /// サブ装備の範囲表に無い効果は発揮されない (マスタリ・スキル効果は各々の範囲表を持つ)
    /// </summary>
    protected override bool IsEffective(Effect e)
    {
        var kind = e.Src.Effect;
        // An effect that is neither mastery nor skill counts only when the range lookup for its
        // kind returns an entry with that same kind.
        return IsMastery(kind) || IsSkill(kind) || MagicEffectLoader.Instance.FindSubEquipMagicEffectRange(kind).Effect == kind;
    }
}
