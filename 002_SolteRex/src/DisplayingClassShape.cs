/*
 * Maps one class value to the character model shown for it, serialized through Boxers and
 * MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// メンバーアバター管理拡張 キャラクタ選択画面に表示する、クラス用の見栄えパターン設定.
	/// </summary>
	public class DisplayingClassShape
	{

		public sbyte   m_val;   ///< メンバーアバター管理拡張 0:戦士 1:アーチャー 2:僧侶 3:魔導士 4:シーフ
		public CharShapeId m_id = new CharShapeId();   ///< Id

		public void clear()
		{
			m_id = new CharShapeId();
			// The class number is an sbyte, so clear resets it to 0, which the listed values treat
			// as warrior.
			m_val = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_DisplayingClassShape(this));
		}
		public static DisplayingClassShape Unpack(byte[] bin)
		{
			DisplayingClassShape __x;
			Boxers.Unbox_DisplayingClassShape(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
