/*
 * Results 0 to 2, with Success as the default zero.
 */
namespace SolteRex
{
    public enum e_TryMatchingLeaveStartResult
    {
        Success,
        EnteringPlayer,
        Unknown
    }
}
