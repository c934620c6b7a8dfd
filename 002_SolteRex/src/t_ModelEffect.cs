/*
 * Settings for playing one model effect: quality override bits, the mesh animation and the bone to
 * attach to, the playback flag, position, rotation and scale vectors with a min/max scale range, a
 * tint colour and a sound effect ID. Nested objects are created up front so that no field starts
 * null, and Pack and Unpack serialize them all through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// モデルエフェクトのデータ.
	/// </summary>
	public class t_ModelEffect
	{

		public EffectPlayQualitySetting qualitySetting = new EffectPlayQualitySetting();   ///< エフェクト個別横取り設定.
		public EffectId m_mId = new EffectId();   ///< モデルエフェクトのＩＤ.
		public uint   m_mMeshAnimationId;   ///< メッシュアニメタのアニメＩＤ.
		public uint   m_eBone;   ///< どのボーンに対して表示するか.
		public e_EffectFlag m_flag = e_EffectFlag.Loop_Once;   ///< エフェクトの再生方法.
		public t_Vector3 m_offset = new t_Vector3();   ///< エフェクトの再生位置.
		public t_Vector3 m_rotate = new t_Vector3();   ///< エフェクトの姿勢.
		public t_Vector3 m_scale = new t_Vector3();   ///< エフェクトのスケール.
		public t_Vector3 m_minScale = new t_Vector3();   ///< エフェクトの最小スケール.
		public t_Vector3 m_maxScale = new t_Vector3();   ///< エフェクトの最大スケール.
		public t_EffectColor m_color = new t_EffectColor();   ///< 色情報.
		public EffectId m_soundEffectId = new EffectId();   ///< 関連するSEのID.

		/// <summary>
		/// Clear resets every vector to (0,0,0), including m_scale, m_minScale and m_maxScale,
		/// while the colour resets to opaque white.
		/// </summary>
		public void clear()
		{
			qualitySetting = new EffectPlayQualitySetting();
			m_mId = new EffectId();
			m_mMeshAnimationId = 0;
			m_eBone = 0;
			m_flag = e_EffectFlag.Loop_Once;
			m_offset = new t_Vector3();
			m_rotate = new t_Vector3();
			m_scale = new t_Vector3();
			m_minScale = new t_Vector3();
			m_maxScale = new t_Vector3();
			m_color = new t_EffectColor();
			m_soundEffectId = new EffectId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_ModelEffect(this));
		}
		public static t_ModelEffect Unpack(byte[] bin)
		{
			t_ModelEffect __x;
			Boxers.Unbox_t_ModelEffect(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
