/*
 * Draws a PvP minimap: the scene's minimap texture, plus one colored marker sprite for each
 * character whose MinimapIcon is nonzero. Update does nothing until the own player exists. It then
 * calls Setup once, which fixes the map rotation and a world-to-map matrix based on that player's
 * group. After that, each frame creates markers for newly seen characters, moves and recolors all
 * of them, and destroys markers whose characters dropped out of the enumeration. The static Hide
 * flag is shared by every instance and toggles the UIPanels under each minimap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class PvPMinimap : MonoBehaviour
{
	private const float PIXEL_PER_METER = 2f;

	private const string SPRITE_BIGTOWER = "minimap_bigtower_marker";

	private const string SPRITE_MINITOWER = "minimap_minitower_marker";

	private const string SPRITE_TOWER = "minimap_tower_marker";

	private const string SPRITE_PLAYER = "minimap_pc_marker";

	[SerializeField]
	private UITexture m_Texture;

	[SerializeField]
	private Transform m_IconsTransform;

	[SerializeField]
	private Material m_Material;

	[SerializeField]
	private Color m_Color;

	[SerializeField]
	private float m_Scale;

	[SerializeField]
	private float m_IconScale;

	/// <summary>
	/// One sprite per character UID, filled lazily by UpdateIcon and pruned by Update when a
	/// character is no longer enumerated with an icon.
	/// </summary>
	private Dictionary<CharacterUID, UISprite> m_Icons = new Dictionary<CharacterUID, UISprite>();

	/// <summary>
	/// Stays false until Setup has run once, because the rotation depends on the own player's
	/// group.
	/// </summary>
	private bool m_AllowUpdate;

	/// <summary>
	/// Maps a world (x, z) pair to a local icon position, using the same rotation as the map
	/// texture so markers line up with the map.
	/// </summary>
	private Matrix4x4 m_CharcterIconTransrator;

	/// <summary>
	/// Static, so the value outlives any single minimap and applies to instances created later.
	/// </summary>
	private static bool _Hide;

	public static bool Hide
	{
		get
		{
			return _Hide;
		}
		set
		{
			// The flag is stored before the scene lookups, so it is kept even when there is no
			// scene or anchor yet; Start reapplies it to new minimaps.
			_Hide = value;
			MainScene instance = MainScene.Instance;
			if (null == instance)
			{
				return;
			}
			UIAnchor anchor = instance.Anchor;
			if (null == anchor)
			{
				return;
			}
			// Showing enables, and hiding disables, every UIPanel under each PvPMinimap found
			// beneath the anchor.
			anchor.GetComponentsInChildren<PvPMinimap>().ToList().ForEach(delegate(PvPMinimap m)
			{
				m.GetComponentsInChildren<UIPanel>().ForEach(delegate(UIPanel p)
				{
					p.enabled = !value;
				});
			});
		}
	}

	private void Setup(e_CharGroup group)
	{
		base.transform.localPosition += Vector3.forward * 30f;
		m_Material.mainTexture = MainScene.Instance.Geometry.Minimap;
		m_Texture.color = m_Color;
		// The map is rotated by 90 - 45 = 45 degrees for PvP_Team_B and by -90 - 45 = -135 degrees
		// for every other group.
		Quaternion quaternion = Quaternion.AngleAxis((float)((group != e_CharGroup.PvP_Team_B) ? (-90) : 90) - 45f, Vector3.forward);
		// Both factors are negative, which flips each axis. Example: a 256 px wide texture, a
		// geometry width of 512 and m_Scale 1 give an x factor of -2*256/512 = -1, so world x 100
		// becomes -100 before rotation.
		Vector3 s = m_Scale * new Vector3(-2f * (float)m_Material.mainTexture.width / MainScene.Instance.Geometry.Width, -2f * (float)m_Material.mainTexture.height / MainScene.Instance.Geometry.Height);
		m_CharcterIconTransrator = Matrix4x4.TRS(Vector3.zero, quaternion, s);
		Transform transform = m_Texture.transform;
		// The texture quad is sized in texture pixels times m_Scale, which matches the icon
		// matrix's scale, and it gets the same rotation.
		transform.localScale = m_Scale * new Vector3(m_Material.mainTexture.width, m_Material.mainTexture.height, 1f);
		transform.localPosition = Vector3.zero;
		transform.localRotation = quaternion;
	}

	/// <summary>
	/// Of these checks, only a missing minimap texture stops the component, by destroying it; the
	/// others only log.
	/// </summary>
	private void Awake()
	{
		if (null == m_Texture)
		{
			Debug.LogError((object)"null == m_Texture");
		}
		if (null == m_Material)
		{
			Debug.LogError((object)"null == m_Material");
		}
		if (null == MainScene.Instance)
		{
			Debug.LogError((object)"null == MainScene.Instance");
		}
		if (MainScene.Instance.Geometry == null)
		{
			Debug.LogError((object)"null == MainScene.Instance.Geometry");
		}
		if (null == MainScene.Instance.Geometry.Minimap)
		{
			Debug.Log((object)"minimap is nothing");
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void Start()
	{
		// Reassigning the stored value pushes the shared flag onto this new instance's panels.
		Hide = Hide;
	}

	private void Update()
	{
		// Until the own player exists, no icons are created or moved.
		if (!m_AllowUpdate)
		{
			COwnPlayer ownPlayer = CharManager.Instance.OwnPlayer;
			if (ownPlayer == null)
			{
				return;
			}
			Setup(ownPlayer.CharGroup);
			m_AllowUpdate = true;
		}
		// Keys start as delete candidates. Each character still shown is removed from the list,
		// and whatever is left is destroyed.
		List<CharacterUID> deletelist = m_Icons.Keys.ToList();
		(from c in CharManager.Instance.CharEnumerable
		where 0 != c.MinimapIcon
		select c).ForEach(delegate(CChar c)
		{
			UpdateIcon(c);
			deletelist.Remove(c.Uid);
		});
		deletelist.ForEach(delegate(CharacterUID c)
		{
			UISprite uISprite = m_Icons[c];
			if (null != uISprite)
			{
				UnityEngine.Object.Destroy(uISprite.gameObject);
				m_Icons.Remove(c);
			}
		});
	}

	private void UpdateIcon(CChar c)
	{
		COwnPlayer ownPlayer = CharManager.Instance.OwnPlayer;
		UISprite uISprite = m_Icons.GetOrCreate(c.Uid, () => CreateIcon(c));
		Vector3 vector = m_CharcterIconTransrator * new Vector3(c.PositionXZ.x, c.PositionXZ.z, 0f);
		// Dead characters take the dead color first, then the own player takes the myself color,
		// and everyone else takes their team color.
		Color c2 = (!c.IsDead) ? ((ownPlayer != c) ? PvPController.GetTeamColor(c.CharGroup) : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_Icon_Myself)) : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_Icon_Dead);
		bool isMap = MainScene.IsWatchMap();
		bool flag = (c.CharGroup != ownPlayer.CharGroup && c.CharType == e_CharType.Player) || c.CheckInvisibleForHide();
		bool flag2 = c == ownPlayer;
		// On the map view, only the own player's marker is hidden. Otherwise, players from other
		// groups and characters flagged by CheckInvisibleForHide are hidden. Hidden markers stay
		// alive with alpha 0.
		if ((!isMap) ? flag : flag2)
		{
			c2.a = 0f;
			c.VisibleMinimapIcon = false;
		}
		else
		{
			CPlayer cPlayer = c as CPlayer;
			if (cPlayer != null && cPlayer.ConnectionStatus == CPlayer.ConnectionStatuses.Disconnected)
			{
				// Disconnected players are drawn at half alpha.
				c2.a /= 2f;
			}
			c.VisibleMinimapIcon = true;
		}
		uISprite.color = c2;
		// z becomes -(2 - alpha): an opaque marker sits at -1, a half-alpha one at -1.5 and a
		// hidden one at -2.
		uISprite.transform.localPosition = vector + Vector3.back * (2f - uISprite.color.a);
	}

	private UISprite CreateIcon(CChar Char)
	{
		e_MinimapIcon minimapIcon = Char.MinimapIcon;
		UISprite uISprite = (Resources.Load("Prefab/PvPMinimapIcon") as GameObject).GetComponent<UISprite>().InstantiateAsChildOf(m_IconsTransform.gameObject);
		// Kinds not matched here keep the prefab's sprite name. The tower colors set here are
		// replaced by UpdateIcon on the same frame.
		switch (minimapIcon)
		{
		case e_MinimapIcon.Player:
			uISprite.spriteName = "minimap_pc_marker";
			break;
		case e_MinimapIcon.Tower:
			uISprite.spriteName = "minimap_tower_marker";
			uISprite.color = PvPController.GetTeamColor(Char.CharGroup);
			break;
		case e_MinimapIcon.BigTower:
			uISprite.spriteName = "minimap_bigtower_marker";
			uISprite.color = PvPController.GetTeamColor(Char.CharGroup);
			break;
		case e_MinimapIcon.MiniTower:
			uISprite.spriteName = "minimap_minitower_marker";
			uISprite.color = PvPController.GetTeamColor(Char.CharGroup);
			break;
		}
		// The scale is multiplied after MakePixelPerfect, so m_IconScale applies on top of the
		// sprite's pixel size.
		uISprite.MakePixelPerfect();
		uISprite.transform.localScale *= m_IconScale;
		m_Icons.Add(Char.Uid, uISprite);
		return uISprite;
	}
}
