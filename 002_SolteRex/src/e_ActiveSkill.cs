/*
 * Seven skill slots; BonusSkillSlotIndex, 6, is the last index below that count.
 */
namespace SolteRex
{
    public enum e_ActiveSkill
    {
        CountOfSkillSlot = 7,
        BonusSkillSlotIndex = 6,
    }
}
