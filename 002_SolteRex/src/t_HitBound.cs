/*
 * Hit-detection shape made of a type, a rotation angle, an array of shape parameters and an offset
 * from the centre, serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 当たり判定矩形.
	/// </summary>
	public class t_HitBound
	{

		public e_HitBoundType m_eType;   ///< 当たり判定矩形の形状.
		public ushort   m_angle;   ///< 矩形判定に限り、矩形の回転角.
		public float[]  m_aParam = new float[0];   ///< 判定矩形を定義するためのパラメータ類.
		public float    m_offsetX;   ///< 中心からの相対座標.
		public float    m_offsetY;   ///< 中心からの相対座標.

		public void clear()
		{
			// Clear sets the type to Circle explicitly, whereas a new instance leaves m_eType at
			// the enum's zero value.
			m_eType = e_HitBoundType.Circle;
			m_angle = 0;
			m_offsetX = 0.0f;
			m_offsetY = 0.0f;
			m_aParam = new float[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_HitBound(this));
		}
		public static t_HitBound Unpack(byte[] bin)
		{
			t_HitBound __x;
			Boxers.Unbox_t_HitBound(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
