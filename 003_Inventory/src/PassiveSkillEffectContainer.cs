/*
 * Gathers effects from learned passive skills. Each hit with a nonzero magic effect id contributes
 * all of its magic effects. Each effect is valued at the midpoint of Min and Max, so Min 10 and
 * Max 15 give 12.5.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

/// <summary>
/// 習得済みパッシブスキルの効果のコンテナ
/// </summary>
public class PassiveSkillEffectContainer : EffectContainerBase
{
    public void TakeFromPassiveSkills(List<LearnedSkillInstance> skills)
    {
        // 効果値は範囲の中央値 (スキル説明と同じ)
        Take(skills.Where(s => s.IsLearned && s.Type == e_SkillType.Passive)
            .SelectMany(s => s.CurrentSkill.HitData)
            .Where(h => 0 != h.MagicEffectId)
            .SelectMany(h => MagicEffectLoader.Instance.Find(h.MagicEffectId).Effects)
            .Select(e => new Effect(e, (e.Min + e.Max) / 2.0)));
    }
}
