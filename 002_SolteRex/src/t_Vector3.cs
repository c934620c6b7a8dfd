/*
 * A plain three-float vector that starts at (0,0,0) and returns there on clear. Pack and Unpack
 * serialize it through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// ３次元ベクトル.
	/// </summary>
	public class t_Vector3
	{

		public float  x=0.0f;   ///< ｘ
		public float  y=0.0f;   ///< ｙ
		public float  z=0.0f;   ///< ｚ

		public void clear()
		{
			x = 0.0f;
			y = 0.0f;
			z = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_Vector3(this));
		}
		public static t_Vector3 Unpack(byte[] bin)
		{
			t_Vector3 __x;
			Boxers.Unbox_t_Vector3(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
