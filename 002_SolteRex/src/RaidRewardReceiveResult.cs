/*
 * Outcomes of receiving a raid reward, including an out-of-season failure.
 */
namespace SolteRex
{
    public enum RaidRewardReceiveResult
    {
        Success,
        Failed,
        Failed_OutSeason,
    }
}
