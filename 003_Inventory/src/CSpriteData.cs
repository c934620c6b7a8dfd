using UnityEngine;

/// <summary>
/// スプライト情報単体
/// </summary>
[System.Serializable]
public class CSpriteDataOne
{
	/// <summary>
	/// Sprite id and its UV rectangle within the shared material.
	/// </summary>
	public	int		id ;
	public	Vector4	uv ;
}

/// <summary>
/// スプライトデータ全体
/// </summary>
[System.Serializable]
public class CSpriteData : ScriptableObject {
	/// <summary>
	/// A sprite sheet asset: one material and the UV entries cut from it.
	/// </summary>
	public int				m_id;
	public	Material			m_material;				// マテリアル
	public	CSpriteDataOne[]	m_aData;				// スプライトデータ
}
