/*
 * Stops execution on a failed check: it logs an error to the Unity console, then throws
 * InvalidOperationException so the caller cannot continue.
 */
using System;
using UnityEngine;

/// <summary>
/// データ読み込みの確認用ログ
/// </summary>
public static class CeDebugLogger
{
	/// <summary>
	/// 条件が成り立たなければエラーを出して例外にする
	/// </summary>
	public static void Assert(bool condition)
	{
		if (!condition)
		{
			Debug.LogError("assertion failed");
			throw new InvalidOperationException("assertion failed");
		}
	}
}
