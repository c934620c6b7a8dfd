using System;

namespace SolteRex
{
	/// <summary>
	/// Model Parts Data.
	/// </summary>
	public class t_CharShape
	{

		public uint   m_hierarchyId;   ///< Model ID.
		public t_ModelId m_miFace = new t_ModelId();   ///< Face Model ID/Color ID.
		public t_ModelId m_miUpper = new t_ModelId();   ///< Upper Body Model ID/Color ID.
		public t_ModelId m_miLower = new t_ModelId();   ///< Lower Body Model ID/Color ID.
		public t_ModelId m_miLeft = new t_ModelId();   ///< Left Hand Weapon Model ID/Color ID.
		public t_ModelId m_miRight = new t_ModelId();   ///< Right Hand Weapon Model ID/Color ID.
		public uint   m_skinColor;   ///< Skin Color.
		public uint   m_hairColor;   ///< Hair Color.
		public uint   m_addColor;   ///< Additional Color.
		/// <summary>
		/// Stored as sbyte rather than as an enum; clear() sets 0 for both sex and weapon type.
		/// </summary>
		public sbyte   m_sex;   ///< Character Sex. e_Sex.
		public sbyte   m_weaponType;   ///< Weapon Type, classification of equipment's status effect.
		public float  m_shadowH = 0.3f;   ///< Horizontal Length of Character Shadow.
		public float  m_shadowV = 0.5f;   ///< Vertical Width of Character Shadow.
		public float  m_heightScale = 1.0f;   ///< Height Scale.
		public float  m_startFadeOutTiming;   ///< Time of Spawn Animation
		public float  m_fadeOutSpeed;   ///< Spawn Animation Transparency Change From 0 - 1
		public float  m_collisionSize = 1.0f;   ///< Size Used to Set Collision.
		public t_HitBound m_tHitBound = new t_HitBound();   ///< Hit Detection Rectangle.

		public void clear()
		{
			m_hierarchyId = 0;
			// Sub-objects are replaced rather than cleared in place, so references taken earlier
			// keep their old values.
			m_miFace = new t_ModelId();
			m_miUpper = new t_ModelId();
			m_miLower = new t_ModelId();
			m_miLeft = new t_ModelId();
			m_miRight = new t_ModelId();
			m_skinColor = 0;
			m_hairColor = 0;
			m_addColor = 0;
			m_sex = 0;
			m_weaponType = 0;
			// Shadow sizes, height scale and collision size reset to the same non-zero values as
			// their initializers; change both together.
			m_shadowH = 0.3f;
			m_shadowV = 0.5f;
			m_heightScale = 1.0f;
			m_startFadeOutTiming = 0.0f;
			m_fadeOutSpeed = 0.0f;
			m_collisionSize = 1.0f;
			// A fresh hit bound returns to a circle shape with an empty parameter array.
			m_tHitBound = new t_HitBound();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_CharShape(this));
		}
		public static t_CharShape Unpack(byte[] bin)
		{
			t_CharShape __x;
			Boxers.Unbox_t_CharShape(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
