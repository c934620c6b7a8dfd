using UnityEngine;

[System.Serializable]
public class CUITextureDataOne
{
	/// <summary>
	/// ID
	/// </summary>
	public int texId;

	/// <summary>
	/// UV
	/// </summary>
	public Rect uv;

	/// <summary>
	/// 使用するテクスチャの番号
	/// </summary>
	public int textureIndex;
}

/// <summary>
/// textureIndex in each entry selects an element of m_tex.
/// </summary>
public class CUITextureData : ScriptableObject
{
	public CUITextureDataOne[] m_cTextureData;

	public Texture2D[] m_tex;
}
