/*
 * Pairs a character-model id with its model parts data. Both fields start as fresh objects, clear
 * replaces them with new ones, and Pack and Unpack serialize the pair through Boxers and
 * MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// キャラクターモデル元データ.
	/// </summary>
	public class CharShapeSrcItem
	{

		public CharShapeId m_id = new CharShapeId();   ///< Id
		public t_CharShape m_tCharShape = new t_CharShape();   ///< Model Parts Data.

		public void clear()
		{
			m_id = new CharShapeId();
			m_tCharShape = new t_CharShape();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_CharShapeSrcItem(this));
		}
		public static CharShapeSrcItem Unpack(byte[] bin)
		{
			CharShapeSrcItem __x;
			Boxers.Unbox_CharShapeSrcItem(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
