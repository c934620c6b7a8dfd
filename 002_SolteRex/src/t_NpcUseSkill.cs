/*
 * One NPC skill option: the candidate skill IDs, a lottery distance range and an action distance
 * range in centimetres, a timeout in milliseconds and a usage rate.
 */
namespace SolteRex
{
	/// <summary>
	/// NPCスキルセットデータ.
	/// </summary>
	public class t_NpcUseSkill
	{

		public SkillId[] m_aId = new SkillId[0];   ///< スキルID(0は通常攻撃).
		public double m_lotteryRangeMin;   ///< 対象検索、下限距離(cm)、上限の判定は行わない(抽選範囲、抽選使用範囲).
		public double m_lotteryRangeMax;   ///< 対象検索、上限距離(cm)、下限の判定は行わない(抽選範囲、抽選範囲).
		public double m_actionRangeMin;   ///< 対象検索、下限距離(cm)、上限の判定は行わない(抽選範囲、行動範囲).
		public double m_actionRangeMax;   ///< 対象検索、上限距離(cm)、下限の判定は行わない(抽選範囲、行動範囲).
		public double m_timeout;   ///< 再取得のタイムアウトまでの時間(ms).
		public double m_rate;   ///< 使用率.

		/// <summary>
		/// Clear zeroes both ranges, so a cleared entry has minimum and maximum distances of 0, a
		/// timeout and rate of 0, and an empty ID array.
		/// </summary>
		public void clear()
		{
			m_aId = new SkillId[0];
			m_lotteryRangeMin = 0.0d;
			m_lotteryRangeMax = 0.0d;
			m_actionRangeMin = 0.0d;
			m_actionRangeMax = 0.0d;
			m_timeout = 0.0d;
			m_rate = 0.0d;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcUseSkill(this));
		}
		public static t_NpcUseSkill Unpack(byte[] bin)
		{
			t_NpcUseSkill __x;
			Boxers.Unbox_t_NpcUseSkill(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
