/// <summary>
/// 置かれているかどうかで機能を切り替える Resources のファイル(名前がファイル名)
/// </summary>
public enum CheckingResourceFile
{
	/// <summary>広告計測を有効にする</summary>
	CyberZEnabled,
	/// <summary>エラー収集を開発モードにする</summary>
	GameAnalyticsDevelopmentMode,
}
