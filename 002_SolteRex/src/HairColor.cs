/*
 * One hair-colour master entry, holding a colour value plus an account field. Both are uint, clear
 * resets them to 0, and the entry is serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 髪色マスタ.
	/// </summary>
	public class HairColor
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
			return MsgPackEncoder.Encode(Boxers.Box_HairColor(this));
		}
		public static HairColor Unpack(byte[] bin)
		{
			HairColor __x;
			Boxers.Unbox_HairColor(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
