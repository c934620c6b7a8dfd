/*
 * Raid reward state: Arrive is 0, Receive is 1.
 */
namespace SolteRex
{
    public enum RaidResultRewardState
    {
        Arrive,
        Receive,
    }
}
