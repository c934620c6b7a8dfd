/*
 * Outcomes where Success is 0 and RET_ERROR is 3.
 */
namespace SolteRex
{
    public enum e_RejectApplyResult
    {
        Success,
        ErrorNotReject,
        ErrorOther,
        RET_ERROR,
    }
}
