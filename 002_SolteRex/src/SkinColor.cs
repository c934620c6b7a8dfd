/*
 * One skin-colour master entry, holding a colour value and an account field. Both are uint, clear
 * resets them to 0, and the entry is serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 肌色マスタ.
	/// </summary>
	public class SkinColor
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
			return MsgPackEncoder.Encode(Boxers.Box_SkinColor(this));
		}
		public static SkinColor Unpack(byte[] bin)
		{
			SkinColor __x;
			Boxers.Unbox_SkinColor(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
