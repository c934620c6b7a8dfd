/*
 * Gathers the source tables for character appearance into one object that can be serialized as a
 * unit. Each list starts as an empty array rather than null, and Pack and Unpack round-trip the
 * whole set through the Boxers helpers and the MessagePack encoder and decoder.
 */
namespace SolteRex
{
	/// <summary>
	/// キャラクターモデル元データ群.
	/// </summary>
	public class CharShapeSrcAggregate
	{

		public CharShapeSrcItem[] m_charShapeList = new CharShapeSrcItem[0];   ///< キャラクターモデルリスト.
		public HairColor[] m_hairColorList = new HairColor[0];   ///< 髪色リスト.
		public HairStyle[] m_hairStyleMList = new HairStyle[0];   ///< 髪型リスト(男).
		public HairStyle[] m_hairStyleFList = new HairStyle[0];   ///< 髪型リスト(女).
		public SkinColor[] m_skinColorList = new SkinColor[0];   ///< 肌色リスト.
		public DisplayingClassShape[] m_playerClassMap = new DisplayingClassShape[0];   ///< メンバーアバター管理拡張 見栄えパターン クラス用.
		public DisplayingSexShape[] m_sexMap = new DisplayingSexShape[0];   ///< メンバーアバター管理拡張 見栄えパターン 性別用.

		/// <summary>
		/// Swaps in fresh empty arrays instead of emptying the old ones, so arrays already handed
		/// out keep their contents.
		/// </summary>
		public void clear()
		{
			m_charShapeList = new CharShapeSrcItem[0];
			m_hairColorList = new HairColor[0];
			m_hairStyleMList = new HairStyle[0];
			m_hairStyleFList = new HairStyle[0];
			m_skinColorList = new SkinColor[0];
			m_playerClassMap = new DisplayingClassShape[0];
			m_sexMap = new DisplayingSexShape[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_CharShapeSrcAggregate(this));
		}
		public static CharShapeSrcAggregate Unpack(byte[] bin)
		{
			CharShapeSrcAggregate __x;
			Boxers.Unbox_CharShapeSrcAggregate(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
