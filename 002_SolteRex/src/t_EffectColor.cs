/*
 * An RGBA colour of floats that defaults to opaque white, with 1.0 in every channel, both on
 * construction and after clear.
 */
namespace SolteRex
{
	/// <summary>
	/// 全身がどんな色か.
	/// </summary>
	public class t_EffectColor
	{

		/// <summary>
		/// The channel values are unclamped floats, and nothing in this class limits them to the
		/// range 0 to 1.
		/// </summary>
		public float  r=1.0f;   ///< 赤.
		public float  g=1.0f;   ///< 緑.
		public float  b=1.0f;   ///< 青.
		public float  a=1.0f;   ///< 不透明度.

		public void clear()
		{
			r = 1.0f;
			g = 1.0f;
			b = 1.0f;
			a = 1.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_EffectColor(this));
		}
		public static t_EffectColor Unpack(byte[] bin)
		{
			t_EffectColor __x;
			Boxers.Unbox_t_EffectColor(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
