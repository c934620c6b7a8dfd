using System;


/// <summary>
/// DateTime クラスの拡張クラス
/// </summary>
public static class DateTimeExtensions
{
	private static readonly TimeSpan Second = new TimeSpan(0, 0, 1);

	/// <summary>
	/// 表示用の文字列に変換する
	/// </summary>
	public static string ToDisplayString(this DateTime d)
	{
		return d.ToString(Utility.CurrentCulture);
	}

	/// <summary>
	/// 表示用の文字列に変換する
	/// </summary>
	public static string	ToDisplayString( this TimeSpan t )
	{
		return t.ToString();
	}

	/// <summary>
	/// 比較
	/// </summary>
	public static bool	EqualSeconds( this DateTime a, DateTime b )
	{
		// True when the two times differ by less than one second, in either order.
		return ( a > b ? a - b : b - a ) < Second;
	}
}
