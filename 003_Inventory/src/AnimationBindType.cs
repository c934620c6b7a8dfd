/// <summary>
/// モデルエフェクトの結び付け方
/// </summary>
public static class AnimationBindType
{
    /// <summary>ボーンに結び付けず、開始時の位置に置くだけ (バインドフラグなし)</summary>
    public const HierarchyBindType Position = HierarchyBindType.Exceptional;
}
