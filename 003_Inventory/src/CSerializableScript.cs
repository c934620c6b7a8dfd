/*
 * Wraps a serialized byte buffer as a Unity asset. A loaded instance can be passed into
 * AssetReading, whose Select applies a converter and returns a new wrapper holding the result.
 */
using UnityEngine;

public partial class CSerializableScript : ScriptableObject
{
	public byte[] m_buffer;
}

public partial class CSerializableScript
{
	/// <summary>
	/// 読んだデータを変換して使う(バンドルは呼び出し側で Unload する)
	/// </summary>
	public AssetReading<CSerializableScript> ReturnWithAssetUnload(AssetBundle bundle)
	{
		return new AssetReading<CSerializableScript>(this);
	}
}

/// <summary>
/// バンドルから読んだ値。Select で変換し、Reading で受け取る。
/// </summary>
public sealed class AssetReading<T>
{
	public AssetReading(T reading)
	{
		Reading = reading;
	}

	public T Reading { get; private set; }

	public AssetReading<U> Select<U>(System.Func<T, U> selector)
	{
		return new AssetReading<U>(selector(Reading));
	}
}
