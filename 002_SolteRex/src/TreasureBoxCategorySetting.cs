/*
 * Per-category treasure-box tuning values: a category ID and three float factors for selling price
 * and rare drop rate, round-tripped through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// 宝箱カテゴリー毎の設定値.
	/// </summary>
	public class TreasureBoxCategorySetting
	{

		public TreasureBoxCategoryID ID = new TreasureBoxCategoryID();   ///< 宝箱カテゴリーのＩＤ.
		public float  SellingPriceCoefficient;   ///< 売却時の価格補正値.
		public float  SellingPriceBonusEffectFactor;   ///< 売却価格ボーナスオプションの効果値に掛けられる係数.
		public float  RareEnemyDropRateCorrection;   ///< 希少ドロップテーブルのドロップ率補正値.

		/// <summary>
		/// Clear resets all three factors to 0.0 and the ID to a new default, which matches a
		/// freshly constructed object.
		/// </summary>
		public void clear()
		{
			ID = new TreasureBoxCategoryID();
			SellingPriceCoefficient = 0.0f;
			SellingPriceBonusEffectFactor = 0.0f;
			RareEnemyDropRateCorrection = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_TreasureBoxCategorySetting(this));
		}
		public static TreasureBoxCategorySetting Unpack(byte[] bin)
		{
			TreasureBoxCategorySetting __x;
			Boxers.Unbox_TreasureBoxCategorySetting(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
