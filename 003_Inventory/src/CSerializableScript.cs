using UnityEngine;

/// <summary>
/// Holds raw packed bytes that the loaders decode with the matching Unpack call.
/// </summary>
public class CSerializableScript : ScriptableObject
{
	public byte[] m_buffer;
}
