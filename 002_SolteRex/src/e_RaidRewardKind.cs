/*
 * Reward kinds 0 to 5; Num is 6, their count.
 */
namespace SolteRex
{
    public enum e_RaidRewardKind
    {
        Success,
        Creator,
        Entrant,
        LastHit,
        Damage,
        Contribution,
        Num
    }
}
