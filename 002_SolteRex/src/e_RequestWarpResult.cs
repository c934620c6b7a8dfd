/*
 * Warp results where Success is 0 and Failure is 5.
 */
namespace SolteRex
{
    public enum e_RequestWarpResult
    {
        Success,
        ShortageStamina,
        NoOpenArea,
        FailedEntry,
        NotFoundData,
        Failure
    }
}
