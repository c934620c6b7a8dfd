/*
 * Packs per-effect display-level overrides into one uint, with static constants that give the bit
 * layout.
 */
namespace SolteRex
{
	/// <summary>
	/// エフェクト個別の横取り設定一式.
	/// </summary>
	public class EffectPlayQualitySetting
	{

		public readonly static int BitLengthForEffectPlayLevel = 3;   ///< エフェクト表示レベルを設定するビット数.
		/// <summary>
		/// The mask is (1 &lt;&lt; 3) - 1 = 7, which selects one 3-bit level.
		/// </summary>
		public readonly static uint BitMaskForEffectPlayLevel = ((uint)(((1u << BitLengthForEffectPlayLevel) - 1)));   ///< エフェクト表示レベルを設定するビットマスク.
		public readonly static int OccurCharacterNumber = 4;   ///< キャラクターの検索に使うテーブルの要素数.
		/// <summary>
		/// The offset is 3 * 4 = 12, so the on-damaged settings start past four 3-bit slots, and
		/// the two groups together span 24 of the 32 bits.
		/// </summary>
		public readonly static int OnDamagedSettingBitsOffset = (BitLengthForEffectPlayLevel * OccurCharacterNumber);   ///< 被ダメージ時用セッティングを保持するビットシフト数.
		/// <summary>
		/// This is zero after construction and after clear, which puts every 3-bit slot at level 0.
		/// </summary>
		public uint  effectPlaySettingBits = 0;   ///< エフェクト表示の可否設定（被ダメ時と、被ダメ時でない＝攻撃時を検索する際に使用するビットデータ）.

		public void clear()
		{
			effectPlaySettingBits = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_EffectPlayQualitySetting(this));
		}
		public static EffectPlayQualitySetting Unpack(byte[] bin)
		{
			EffectPlayQualitySetting __x;
			Boxers.Unbox_EffectPlayQualitySetting(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
