/*
 * Forwards each message to the given action, and drops messages when that action was null.
 */
using System;

/// <summary>
/// 通信処理のログ出力先
/// </summary>
public sealed class RpcoderLogger
{
	private readonly Action<string> output;

	public RpcoderLogger(Action<string> output)
	{
		this.output = output;
	}

	public void Log(string message)
	{
		if (output != null)
		{
			output(message);
		}
	}
}
