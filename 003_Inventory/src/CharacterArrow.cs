/*
 * Places a sprite on the border of the UI screen so that it points toward a character outside the
 * main camera's view, and hides the sprite while that character is in view. Update does nothing
 * until TargetChar, MainCamera and UICamera are all set; after that it maps the target's position
 * through viewport space into UI world space each frame.
 */
using UnityEngine;

/// <summary>
/// 画面外にいるキャラクターの方向を画面の端で示す矢印 (画面内なら隠す)
/// </summary>
public class CharacterArrow : MonoBehaviour
{
	[SerializeField]
	protected Color m_DefaultColor = Color.white;
	[SerializeField]
	private UISprite m_Sprite;
	/// <summary>画面の端からの余白 (ビューポート座標)</summary>
	[SerializeField]
	private float m_Margin = 0.05f;

	public Color DefaultColor { get { return m_DefaultColor; } set { m_DefaultColor = value; } }
	public Camera MainCamera { get; set; }
	public Camera UICamera { get; set; }
	public CChar TargetChar { get; set; }

	protected Color VerticesColor { set { m_Sprite.color = value; } }

	protected virtual void Awake()
	{
		if (m_Sprite == null) m_Sprite = GetComponentInChildren<UISprite>();
	}

	public virtual void Update()
	{
		if (null == TargetChar || null == MainCamera || null == UICamera) return;

		var vp = MainCamera.WorldToViewportPoint(TargetChar.PositionXZ);
		// カメラの後ろは反転して扱う
		if (vp.z < 0) vp = new Vector3(1f - vp.x, 1f - vp.y, 0f);
		bool inside = vp.x >= 0f && vp.x <= 1f && vp.y >= 0f && vp.y <= 1f && vp.z >= 0f;
		m_Sprite.enabled = !inside;
		if (inside) return;

		var dir = new Vector2(vp.x - 0.5f, vp.y - 0.5f);
		// Scales the offset from the centre so that its larger axis reaches 0.5 minus the margin.
		// For example, vp (1.5, 0.5) gives dir (1, 0), scale 0.45, edge (0.95, 0.5) and a rotation
		// of 0 degrees.
		float scale = (0.5f - m_Margin) / Mathf.Max(Mathf.Abs(dir.x), Mathf.Abs(dir.y));
		var edge = new Vector3(0.5f + dir.x * scale, 0.5f + dir.y * scale, 0f);
		var pos = UICamera.ViewportToWorldPoint(edge);
		// Keeps the arrow's own z, so only its position on screen follows the target.
		transform.position = new Vector3(pos.x, pos.y, transform.position.z);
		transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg);
	}
}
