/// <summary>
/// ゲームサーバへのアカウントログインの結果
/// </summary>
public enum LoginType
{
	/// <summary>まだ結果が届いていない</summary>
	None,
	/// <summary>通常のログイン(キャラクター選択へ)</summary>
	Normal,
	/// <summary>続きからのログイン(切断前のマップへ)</summary>
	Continue,
	AccountBanned,
	AccountNotFound,
}
