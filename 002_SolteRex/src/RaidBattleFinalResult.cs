/*
 * Final raid battle outcome: Win is 0, Lose is 1.
 */
namespace SolteRex
{
    public enum RaidBattleFinalResult
    {
        Win,
        Lose,
    }
}
