/*
 * Serialized icon atlas data: each icon id maps to a UV rect in the texture at textureIndex, and
 * each size entry gives a width and height for an id.
 */
using UnityEngine;

[System.Serializable]
public class CIconDataOne
{
	/// <summary>
	/// ID
	/// </summary>
	public int iconId;

	/// <summary>
	/// UV
	/// </summary>
	public Rect uv;

	/// <summary>
	/// 使用するテクスチャの番号
	/// </summary>
	public int textureIndex;
}

[System.Serializable]
public class CIconSize
{
	public int id;
	public int width;
	public int height;
}

public class CIconData : ScriptableObject
{
	public CIconDataOne[] m_cIconData;

	public CIconSize[] m_cIconSize;

	public Texture2D[] m_texIcons;
}
