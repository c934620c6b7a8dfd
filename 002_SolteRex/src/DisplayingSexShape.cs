/*
 * Maps one sex value to the character model shown for it, serialized through Boxers and
 * MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// メンバーアバター管理拡張 キャラクタ選択・作成画面に表示する、性別用の見栄えパターン設定.
	/// </summary>
	public class DisplayingSexShape
	{

		public sbyte   m_val;   ///< メンバーアバター管理拡張 0:男 1:女
		public CharShapeId m_id = new CharShapeId();   ///< Id

		public void clear()
		{
			m_id = new CharShapeId();
			// With 0 as male and 1 as female, a cleared entry is set to male.
			m_val = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_DisplayingSexShape(this));
		}
		public static DisplayingSexShape Unpack(byte[] bin)
		{
			DisplayingSexShape __x;
			Boxers.Unbox_DisplayingSexShape(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
