/// <summary>
/// キャラクターアニメーションの層
/// </summary>
public enum e_CharAnimLayer
{
	Normal,
	Damage,
	Dead,
	DirectId,
}
