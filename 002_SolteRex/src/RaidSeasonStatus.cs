/*
 * Raid season status: Close is 0, Enable is 1, GoForReward is 2.
 */
namespace SolteRex
{
    public enum RaidSeasonStatus
    {
        Close,
        Enable,
        GoForReward,
    }
}
