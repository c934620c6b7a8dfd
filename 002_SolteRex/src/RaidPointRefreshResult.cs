/*
 * Outcomes of refreshing raid points, valued 0 to 2, with Failed last.
 */
namespace SolteRex
{
    public enum RaidPointRefreshResult
    {
        Success,
        AlreadyFull,
        Failed,
    }
}
