/// <summary>
/// 画面のフェード
/// </summary>
public interface IScreenFader
{
	/// <summary>time 秒かけて画面を出す</summary>
	void StartFadeIn(float time);
	/// <summary>time 秒かけて画面を暗くする</summary>
	void StartFadeOut(float time);
	/// <summary>フェード中か</summary>
	bool IsFading { get; }
	/// <summary>暗くなりきっているか</summary>
	bool IsBlackedOut { get; }
}
