using SolteRex;
using UnityEngine;

/// <summary>
/// 再生中のエフェクト (停止すると EffectObject は null)
/// </summary>
public interface IEffectPlayer
{
    GameObject EffectObject { get; }
    EffectId Id { get; }
    EffectPlayDetail PlayDetail { get; }
    void StopPlay();
    bool IsPlaying();
}
