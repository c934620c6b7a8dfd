/*
 * Holds two double parameters, a coefficient m_k and an increment m_f, which clear sets to zero.
 * The class serializes them through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// healrate計算用パラメータ.
	/// </summary>
	public class t_NpcParameterOne
	{

		public double m_k;   ///< 係数.
		public double m_f;   ///< インクリメント.

		public void clear()
		{
			m_k = 0.0d;
			m_f = 0.0d;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcParameterOne(this));
		}
		public static t_NpcParameterOne Unpack(byte[] bin)
		{
			t_NpcParameterOne __x;
			Boxers.Unbox_t_NpcParameterOne(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
