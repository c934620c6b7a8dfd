/*
 * Animates two shader vectors on each material under this object that has both _UV and _ColorMag.
 * The first is a UV offset that scrolls at m_velocity and wobbles sinusoidally by m_radius. The
 * second is a colour whose four channels each swing between m_colorMin and m_colorMax. Start
 * gathers the materials once, and Update advances the phases and writes both vectors to all of
 * them every frame.
 */
using UnityEngine;

using System.Linq;
using System.Collections.Generic;

public class CMaterialAnimation : MonoBehaviour {
	//--- 
	//--- メンバ変数
	//--- 
	private const string m_sPropertyNameUV    = "_UV";
	private const string m_sPropertyNameColor = "_ColorMag";

	// サイクル(s) = 5 * PI / velocity
	public Vector2  m_velocity;
	public Vector2  m_radius;		// 0 ～ 1.0
	public Vector2  m_angularVelocity;
	public Vector4  m_colorVelocity;
	public Vector4  m_colorMax;
	public Vector4  m_colorMin;

	private int[]   m_angUV           = new int[] { 16384, 0 };
	private int[]   m_angColor        = new int[4];

	private Material[]	m_aMaterial;
	private Vector2 m_offset;
	private Vector4 m_color;

	//--- 
	//--- 関数
	//--- 
	private void Start()
	{
		var materials = new List<Material>();
		// Renderer.materials returns per-renderer instances, so the per-frame writes leave shared
		// material assets alone. Inactive children are included.
		var rendmats = gameObject.GetComponentsInChildren<Renderer>(true).SelectMany(r => r.materials).ToArray();
		foreach (var mat in rendmats)
		{
			if (mat.HasProperty(m_sPropertyNameUV) && mat.HasProperty(m_sPropertyNameColor))
			{
				materials.Add(mat);
			}
		}
	    m_aMaterial = materials.ToArray();
	}

	private void Update()
	{
		//--- UV
		m_offset.x = clampUV(m_offset.x, m_velocity.x);
		m_offset.y = clampUV(m_offset.y, m_velocity.y);

		m_angUV[0] += Angle.Deg2Ang(m_angularVelocity.x * Time.deltaTime);
		m_angUV[1] += Angle.Deg2Ang(m_angularVelocity.y * Time.deltaTime);

		var uv = new Vector4(
			m_offset.x + Angle.Sin(m_angUV[0]) * m_radius.x,
			m_offset.y + Angle.Sin(m_angUV[1]) * m_radius.y,
			0, 0) ;

		//--- Color
		var cv = m_colorVelocity * Time.deltaTime;
		m_angColor[0] += Angle.Deg2Ang(cv.x);
		m_angColor[1] += Angle.Deg2Ang(cv.y);
		m_angColor[2] += Angle.Deg2Ang(cv.z);
		m_angColor[3] += Angle.Deg2Ang(cv.w);

		// This is half the range per channel, so min + (sin + 1) * half runs from min at sin -1 to
		// max at sin 1. For example, with min 0.2 and max 1.0, sin 0 gives 0.6.
		var cm = (m_colorMax - m_colorMin) * 0.5f;
		cv.x = m_colorMin.x + ( Angle.Sin( m_angColor[0] ) + 1 ) * cm.x;
		cv.y = m_colorMin.y + ( Angle.Sin( m_angColor[1] ) + 1 ) * cm.y;
		cv.z = m_colorMin.z + ( Angle.Sin( m_angColor[2] ) + 1 ) * cm.z;
		cv.w = m_colorMin.w + ( Angle.Sin( m_angColor[3] ) + 1 ) * cm.w;

		foreach( Material mat in m_aMaterial ) {
			mat.SetVector( m_sPropertyNameUV, uv );
			mat.SetVector( m_sPropertyNameColor, cv );
		}
	}

	/// <summary>
	/// Moves uv by duv per second and wraps it once it passes 1, so 0.98 plus 0.05 gives 1.03 and
	/// then 0.03. A zero velocity leaves uv untouched.
	/// </summary>
	private float clampUV( float uv, float duv )
	{
		if( 0 != duv )
		{
			uv += duv * Time.deltaTime;
			if( 1 < uv ) --uv;
		}
		return uv;
	}
}
