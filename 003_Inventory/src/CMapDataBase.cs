using UnityEngine;

/// <summary>
/// The grid and ambient arrays are stored flat; their layout over width and height is not set here.
/// </summary>
public class CMapDataBase : ScriptableObject
{
	/// <summary>
	/// 共通バージョン
	/// </summary>
	public int m_magicNo;

	/// <summary>
	/// 識別用ID
	/// </summary>
	public int m_mapDataId;

	/// <summary>
	/// マップの横幅
	/// </summary>
	public int m_width;

	/// <summary>
	/// マップの縦幅
	/// </summary>
	public int m_height;

	public bool m_bFogEnable;
	public Color m_FogColor;
	public float m_FogStartDistance;
	public float m_FogEndDistance;

	/// <summary>
	/// グリッド情報
	/// </summary>
	public byte[] m_aGridInfo;

	/// <summary>
	/// アンビエント情報
	/// </summary>
	public Color32[] m_aAmbient;

	/// <summary>
	/// ミニマップ用画像
	/// </summary>
	public Texture2D m_aMinimap;

	/// <summary>
	/// ミニマップ用マスク
	/// </summary>
	public Texture2D m_aMinimapMask;
}
