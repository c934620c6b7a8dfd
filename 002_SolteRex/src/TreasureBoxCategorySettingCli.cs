/*
 * Per-category treasure-box display settings: a category ID, two notification flags and a UI icon
 * ID, serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 宝箱カテゴリー毎の設定値.
	/// </summary>
	public class TreasureBoxCategorySettingCli
	{

		public TreasureBoxCategoryID ID = new TreasureBoxCategoryID();   ///< 宝箱カテゴリーのＩＤ.
		public bool   DoChatNotifyOnGet;   ///< 代わりにチャットログ通知を行うか.
		public bool   NotDisplayLevel;   ///< 宝箱獲得通知に、レベルを表示しないか.
		public uint   IconID;   ///< UI用のアイコンID.

		/// <summary>
		/// Clear returns the object to the same state as a new instance: both flags false, icon 0
		/// and a fresh ID.
		/// </summary>
		public void clear()
		{
			ID = new TreasureBoxCategoryID();
			DoChatNotifyOnGet = false;
			NotDisplayLevel = false;
			IconID = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_TreasureBoxCategorySettingCli(this));
		}
		public static TreasureBoxCategorySettingCli Unpack(byte[] bin)
		{
			TreasureBoxCategorySettingCli __x;
			Boxers.Unbox_TreasureBoxCategorySettingCli(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
