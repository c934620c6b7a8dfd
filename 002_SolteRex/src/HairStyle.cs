/*
 * One hair-style master entry with the same two uint fields as the colour masters. Clear zeroes
 * them, and the entry is serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 髪型マスタ.
	/// </summary>
	public class HairStyle
	{

		public uint   m_accounting;   ///< 初回貸与すべきアカウント
		public uint   m_data;   ///< 色の値

		public void clear()
		{
			m_accounting = 0;
			m_data = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_HairStyle(this));
		}
		public static HairStyle Unpack(byte[] bin)
		{
			HairStyle __x;
			Boxers.Unbox_HairStyle(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
