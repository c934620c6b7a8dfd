/// <summary>
/// エフェクトを出した物の階層にどう付けるか
/// </summary>
public enum HierarchyBindType
{
	/// <summary>付けない(その場に出す)</summary>
	None,
	/// <summary>親に付ける</summary>
	Parent,
	/// <summary>カメラに付ける</summary>
	Camera,
	/// <summary>位置を追う</summary>
	Bind,
	/// <summary>ローカル座標で追う</summary>
	BindLocal,
	/// <summary>位置と回転を追う</summary>
	Rotate,
	/// <summary>追わない</summary>
	DontBind,
	/// <summary>出した物ごとの決まりに従う</summary>
	Exceptional,
}
