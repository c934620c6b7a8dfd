/*
 * One fixed NPC drop, made of a category, an item id and a double rate, serialized through Boxers
 * and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// ドロップデータ.
	/// </summary>
	public class t_NpcFixedDropItem
	{

		public ushort m_category;   ///< カテゴリ.
		public uint   m_id;   ///< id.
		public double m_rate;   ///< 使用率.

		/// <summary>
		/// Clear resets all three values to zero, so a cleared entry has a rate of 0.0.
		/// </summary>
		public void clear()
		{
			m_category = 0;
			m_id = 0;
			m_rate = 0.0d;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcFixedDropItem(this));
		}
		public static t_NpcFixedDropItem Unpack(byte[] bin)
		{
			t_NpcFixedDropItem __x;
			Boxers.Unbox_t_NpcFixedDropItem(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
