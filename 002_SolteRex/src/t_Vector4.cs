/*
 * A four-float vector that starts at (0,0,0,0) and returns there on clear. Read as a quaternion,
 * that value is not the identity, which would need w = 1.
 */
namespace SolteRex
{
	/// <summary>
	/// ４次元ベクトル（クォータニオン）.
	/// </summary>
	public class t_Vector4
	{

		public float  x=0.0f;   ///< ｘ
		public float  y=0.0f;   ///< ｙ
		public float  z=0.0f;   ///< ｚ
		public float  w=0.0f;   ///< ｗ

		public void clear()
		{
			x = 0.0f;
			y = 0.0f;
			z = 0.0f;
			w = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_Vector4(this));
		}
		public static t_Vector4 Unpack(byte[] bin)
		{
			t_Vector4 __x;
			Boxers.Unbox_t_Vector4(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
