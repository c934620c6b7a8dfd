/// <summary>
/// エフェクトのループ方法。値は e_EffectFlag の Loop_* (0: 一回, 1: ループ, 2: アニメーション中ループ) に合わせ、
/// 読み込み元ごとの呼び名を別名として持つ
/// </summary>
public enum AnimationLoopType
{
    None = 0,
    NoLoop = 0,
    Stop = 0,
    Rewind = 0,
    Loop = 1,
    PingPong = 1,
    LoopDuringAnimation = 2,
    Endless = 2,
}
