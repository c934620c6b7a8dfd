using System;

public static class LetExtension
{
	/// <summary>
	/// self が null でなければ action に渡す (未設定の参照はとばす)
	/// </summary>
	public static void Let<T>(this T self, Action<T> action) where T : class
	{
		if (self != null) action(self);
	}
}
