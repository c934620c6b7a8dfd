/// <summary>
/// クリップボード操作処理
/// </summary>
public static class Clipboard
{
	/// <summary>
	/// クリップボードにおかれている文字列
	/// </summary>
	public static string	text
	{
		get
		{
			// Every read and write goes to the native clipboard. Nothing is cached.
			return NativeClipBoard.ImportString();
		}

		set
		{
			NativeClipBoard.ExportString( value );
		}
	}
}
