/*
 * Plays effects by id and reports the lowest play level at which each effect plays.
 */
using SolteRex;

/// <summary>
/// エフェクトIDからエフェクトを再生する
/// </summary>
public interface IEffectGenerator
{
    /// <summary>このエフェクトを再生する最低の再生レベル</summary>
    e_EffectPlayLevel GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail);
    IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail);
}
