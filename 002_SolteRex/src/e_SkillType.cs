/*
 * Passive is 0 and the default; Active is 1.
 */
namespace SolteRex
{
    public enum e_SkillType
    {
        Passive,
        Active
    }
}
