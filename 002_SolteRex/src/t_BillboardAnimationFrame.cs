/*
 * One frame of a billboard animation, holding a tint colour, a UV offset vector and a time in
 * seconds.
 */
namespace SolteRex
{
	/// <summary>
	/// ビルボードアニメフレーム.
	/// </summary>
	public class t_BillboardAnimationFrame
	{

		public t_EffectColor m_color = new t_EffectColor();   ///< タイルの色.
		public t_Vector4 m_uv = new t_Vector4();   ///< タイルの模様・表示文字の元画像内でのオフセット位置.
		public float  m_time=0.0f;   ///< 秒数.

		/// <summary>
		/// Clear resets the colour to the t_EffectColor default of opaque white, with every channel
		/// at 1.0, and resets the UV and time to zero.
		/// </summary>
		public void clear()
		{
			m_time = 0.0f;
			m_color = new t_EffectColor();
			m_uv = new t_Vector4();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_BillboardAnimationFrame(this));
		}
		public static t_BillboardAnimationFrame Unpack(byte[] bin)
		{
			t_BillboardAnimationFrame __x;
			Boxers.Unbox_t_BillboardAnimationFrame(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
