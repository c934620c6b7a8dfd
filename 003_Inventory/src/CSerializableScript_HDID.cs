/*
 * Builds a CSerializableScript from Base64 text after trimming surrounding whitespace. Invalid
 * Base64 throws FormatException.
 */
using System;

/// <summary>
/// テキストで持つ CSerializableScript(中身は Base64)
/// </summary>
public static class CSerializableScript_HDID
{
	public static CSerializableScript Unpack(string text)
	{
		return new CSerializableScript { m_buffer = Convert.FromBase64String(text.Trim()) };
	}
}
