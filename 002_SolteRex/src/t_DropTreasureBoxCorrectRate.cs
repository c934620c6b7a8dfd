/*
 * Pairs a treasure-box category ID with a float multiplier for drop correction, serialized through
 * Boxers and MessagePack.
 */
namespace SolteRex
{
	public class t_DropTreasureBoxCorrectRate
	{

		public TreasureBoxCategoryID m_TreasureBoxCategoryID = new TreasureBoxCategoryID();   ///< カテゴリーＩＤ.
		public float  m_CorrectRate;   ///< 倍率.

		/// <summary>
		/// Clear sets the rate to 0.0 and creates a fresh category ID, the same as a new instance.
		/// </summary>
		public void clear()
		{
			m_TreasureBoxCategoryID = new TreasureBoxCategoryID();
			m_CorrectRate = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_DropTreasureBoxCorrectRate(this));
		}
		public static t_DropTreasureBoxCorrectRate Unpack(byte[] bin)
		{
			t_DropTreasureBoxCorrectRate __x;
			Boxers.Unbox_t_DropTreasureBoxCorrectRate(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
