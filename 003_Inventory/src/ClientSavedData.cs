/*
 * Stores small values as separate files under CFile's data directory, one file per key, with typed
 * read and write pairs for strings and 32- and 64-bit integers. Every path comes from MakePath,
 * which appends the current namespace suffix. SetNamespace therefore has to run before any read,
 * write or delete meant for that name. The namespace is static and shared by all callers until
 * ClearNamespace runs. Reads return null when the file is missing or its bytes can't be converted.
 */
using System.Text;
using UnityEngine;

using System;

public static class ClientSavedData
{
	private static string ns = string.Empty;

	/// <summary>
	/// 使用する名前を解除します。
	/// </summary>
	public static void ClearNamespace()
	{
		ns = string.Empty;
	}

	/// <summary>
	/// 使用する名前を設定します。
	/// </summary>
	/// <param name="name">使用する名前。</param>
	public static void SetNamespace(string name)
	{
		// The name gets a '#' prefix and is placed after the key, so key "volume" with name "p1"
		// maps to the file name "volume#p1".
		ns = "#" + name;
	}

	/// <summary>
	/// 文字列をセーブデータから読み込みます。
	/// </summary>
	/// <returns>読み込みに成功したらデータ、データが無いかエラーならnull。</returns>
	/// <param name="key">読み込むデータに対応するキー。</param>
	public static string ReadString(string key)
	{
		var path = MakePath(key);
		if (!CFile.Exists(path))
			return null;
		string result;
		try
		{
			// UTF-8 decoding replaces invalid bytes instead of throwing, so the catch only covers
			// a null byte array.
			result = Encoding.UTF8.GetString(CFile.read(path));
		}
		catch (ArgumentException e)
		{
			UnityEngine.Debug.LogError(e.StackTrace);
			result = null;
		}
		return result;
	}
	
	/// <summary>
	/// int型の数値をセーブデータから読み込みます。
	/// </summary>
	/// <returns>読み込みに成功したらデータ、データが無いかエラーならnull。</returns>
	/// <param name="key">読み込むデータに対応するキー。</param>
	public static int? ReadInt32(string key)
	{
		var path = MakePath(key);
		if (!CFile.Exists(path))
			return null;
		int? result;
		try
		{
			// BitConverter throws an ArgumentException subtype when fewer than four bytes are
			// read, so a short or empty file yields null, and bytes past the fourth are ignored.
			// Byte order is the machine's own, which matches the writers below.
			result = BitConverter.ToInt32(CFile.read(path), 0);
		}
		catch (ArgumentException e)
		{
			UnityEngine.Debug.LogError(e.StackTrace);
			result = null;
		}
		return result;
	}
	
	/// <summary>
	/// uint型の数値をセーブデータから読み込みます。
	/// </summary>
	/// <returns>読み込みに成功したらデータ、データが無いかエラーならnull。</returns>
	/// <param name="key">読み込むデータに対応するキー。</param>
	public static uint? ReadUInt32(string key)
	{
		var path = MakePath(key);
		if (!CFile.Exists(path))
			return null;
		uint? result;
		try
		{
			result = BitConverter.ToUInt32(CFile.read(path), 0);
		}
		catch (ArgumentException e)
		{
			UnityEngine.Debug.LogError(e.StackTrace);
			result = null;
		}
		return result;
	}
	
	/// <summary>
	/// long型の数値をセーブデータから読み込みます。
	/// </summary>
	/// <returns>読み込みに成功したらデータ、データが無いかエラーならnull。</returns>
	/// <param name="key">読み込むデータに対応するキー。</param>
	public static long? ReadInt64(string key)
	{
		var path = MakePath(key);
		if (!CFile.Exists(path))
			return null;
		long? result;
		try
		{
			// Needs at least eight bytes, and shorter content falls into the catch and returns
			// null.
			result = BitConverter.ToInt64(CFile.read(path), 0);
		}
		catch (ArgumentException e)
		{
			UnityEngine.Debug.LogError(e.StackTrace);
			result = null;
		}
		return result;
	}
	
	/// <summary>
	/// ulong型の数値をセーブデータから読み込みます。
	/// </summary>
	/// <returns>読み込みに成功したらデータ、データが無いかエラーならnull。</returns>
	/// <param name="key">読み込むデータに対応するキー。</param>
	public static ulong? ReadUInt64(string key)
	{
		var path = MakePath(key);
		if (!CFile.Exists(path))
			return null;
		ulong? result;
		try
		{
			result = BitConverter.ToUInt64(CFile.read(path), 0);
		}
		catch (ArgumentException e)
		{
			UnityEngine.Debug.LogError(e.StackTrace);
			result = null;
		}
		return result;
	}

	/// <summary>
	/// 文字列をセーブデータへ書き込みます。
	/// </summary>
	/// <param name="key">書き込むデータに対応するキー。</param>
	/// <param name="data">書き込むデータ。</param>
	public static void WriteString(string key, string data)
	{
		// A null data throws from GetBytes before CFile.write is called.
		CFile.write(MakePath(key), Encoding.UTF8.GetBytes(data));
	}
	
	/// <summary>
	/// int型の数値をセーブデータへ書き込みます。
	/// </summary>
	/// <param name="key">書き込むデータに対応するキー。</param>
	/// <param name="data">書き込むデータ。</param>
	public static void WriteInt32(string key, int data)
	{
		// Produces exactly four bytes in machine byte order, the layout that ReadInt32 reads back.
		CFile.write(MakePath(key), BitConverter.GetBytes(data));
	}
	
	/// <summary>
	/// uint型の数値をセーブデータへ書き込みます。
	/// </summary>
	/// <param name="key">書き込むデータに対応するキー。</param>
	/// <param name="data">書き込むデータ。</param>
	public static void WriteUInt32(string key, uint data)
	{
		CFile.write(MakePath(key), BitConverter.GetBytes(data));
	}
	
	/// <summary>
	/// long型の数値をセーブデータへ書き込みます。
	/// </summary>
	/// <param name="key">書き込むデータに対応するキー。</param>
	/// <param name="data">書き込むデータ。</param>
	public static void WriteInt64(string key, long data)
	{
		// Produces exactly eight bytes in machine byte order, the layout that ReadInt64 reads
		// back.
		CFile.write(MakePath(key), BitConverter.GetBytes(data));
	}
	
	/// <summary>
	/// ulong型の数値をセーブデータへ書き込みます。
	/// </summary>
	/// <param name="key">書き込むデータに対応するキー。</param>
	/// <param name="data">書き込むデータ。</param>
	public static void WriteUInt64(string key, ulong data)
	{
		CFile.write(MakePath(key), BitConverter.GetBytes(data));
	}

	/// <summary>
	/// 指定したキーのデータを削除します。
	/// </summary>
	/// <param name="key">削除するデータに対応するキー。</param>
	public static void DeleteKey(string key)
	{
		CFile.delete(MakePath(key));
	}
	
	/// <summary>
	/// Key and suffix are joined as given, so with an empty namespace the key "hp" gives the data
	/// path followed by "/hp".
	/// </summary>
	private static string MakePath(string key)
	{
		return CFile.GetDataPath() + '/'+ key + ns;
	}
	
}
