/// <summary>
/// ギルド加入チュートリアルの進み具合
/// </summary>
public enum JoiningGuildTutorialFlag
{
	/// <summary>
	/// Values follow declaration order from zero, so Introducing is 0 and Skip is 5.
	/// </summary>
	Introducing,
	PlayingStyle,
	Joining,
	ShowingToJoin,
	Completion,
	Skip,
}
