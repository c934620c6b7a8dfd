/*
 * Picks the leave-player message kind: Town is 0, Other is 1.
 */
namespace SolteRex
{
    public enum LeavePlayerMessageType
    {
        Town,
        Other,
    }
}
