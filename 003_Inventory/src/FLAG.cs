/*
 * Short aliases for the e_EffectFlag bits used by billboard animations: looping or one-shot
 * playback, binding or local origin, and use of the UI camera.
 */
using SolteRex;

/// <summary>
/// ビルボードアニメーションのフラグ (e_EffectFlag の各ビット)
/// </summary>
public static class FLAG
{
    public const e_EffectFlag ANIM_LOOP = e_EffectFlag.Loop_Loop;
    public const e_EffectFlag ANIM_NO_LOOP = e_EffectFlag.Loop_Animation;
    public const e_EffectFlag ANIM_BIND = e_EffectFlag.Bind_Bind;
    public const e_EffectFlag ANIM_ORIGIN = e_EffectFlag.Bind_Local;
    public const e_EffectFlag ANIM_USE_UI_CAMERA = e_EffectFlag.UseUICamera;
}
