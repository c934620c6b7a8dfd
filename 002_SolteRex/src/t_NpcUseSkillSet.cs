/*
 * Groups the skill options of one NPC skill set under a NpcSkillSetId. The set and all its entries
 * are serialized through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// スキルセットデータ.
	/// </summary>
	public class t_NpcUseSkillSet
	{

		public NpcSkillSetId m_id = new NpcSkillSetId();   ///< スキルセットID.
		public t_NpcUseSkill[] m_aUseSkill = new t_NpcUseSkill[0];   ///< スキルの項目１．

		public void clear()
		{
			m_id = new NpcSkillSetId();
			// The option array starts empty, not null, and clear restores that state.
			m_aUseSkill = new t_NpcUseSkill[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcUseSkillSet(this));
		}
		public static t_NpcUseSkillSet Unpack(byte[] bin)
		{
			t_NpcUseSkillSet __x;
			Boxers.Unbox_t_NpcUseSkillSet(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
