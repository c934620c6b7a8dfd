/// <summary>
/// モデルエフェクトの描画方法
/// </summary>
public enum EffectRenderType
{
    Opaque,
    Blend,
    Additive,
    Billboard,
    YBillboard,
}
