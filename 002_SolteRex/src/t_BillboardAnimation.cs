/*
 * Describes one billboard animation attached to an effect: its quality override bits, the tracked
 * bone, origin, playback flag, size, offset and an ordered list of frames. Each frame carries its
 * own colour, UV rectangle and time. Pack and Unpack serialize the whole tree, frames included,
 * through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// ビルボードアニメ.
	/// </summary>
	public class t_BillboardAnimation
	{

		public EffectPlayQualitySetting qualitySetting = new EffectPlayQualitySetting();   ///< エフェクト個別横取り設定.
		public EffectId m_id = new EffectId();   ///< エフェクトのＩＤ.
		public short  m_eBone;   ///< トラッキングするボーンのＩＤ.
		public e_BillboardOrigin m_eOrigin = e_BillboardOrigin.Center;   ///< 基準点.
		public e_EffectFlag m_flag = e_EffectFlag.Loop_Once;   ///< アニメの再生方法.
		public float  m_yoffset;   ///< アニメの高さ.
		public int    m_rotate;   ///< 回転.
		public float  m_width;   ///< アニメの横幅.
		public float  m_height;   ///< アニメの高さ.
		public EffectId m_soundEffectId = new EffectId();   ///< 関連するSEのID.
		public t_BillboardAnimationFrame[] m_aFrame = new t_BillboardAnimationFrame[0];   ///< アニメの内容.

		/// <summary>
		/// Clear restores the field initializers exactly: Center origin, Loop_Once playback, zero
		/// sizes and an empty frame array.
		/// </summary>
		public void clear()
		{
			qualitySetting = new EffectPlayQualitySetting();
			m_id = new EffectId();
			m_eBone = 0;
			m_eOrigin = e_BillboardOrigin.Center;
			m_flag = e_EffectFlag.Loop_Once;
			m_yoffset = 0;
			m_rotate = 0;
			m_width = 0.0f;
			m_height = 0.0f;
			m_soundEffectId = new EffectId();
			m_aFrame = new t_BillboardAnimationFrame[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_BillboardAnimation(this));
		}
		public static t_BillboardAnimation Unpack(byte[] bin)
		{
			t_BillboardAnimation __x;
			Boxers.Unbox_t_BillboardAnimation(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
