/*
 * Difficulties rising from NORMAL (0) to HELL (3).
 */
namespace SolteRex
{
    public enum e_RaidDifficulty
    {
        NORMAL,
        HARD,
        EPIC,
        HELL
    }
}
