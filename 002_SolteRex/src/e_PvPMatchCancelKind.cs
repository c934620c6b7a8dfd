/*
 * Cancel reasons numbered 0 to 3, with Timeout as the default.
 */
namespace SolteRex
{
    public enum e_PvPMatchCancelKind
    {
        Timeout,
        MemberExit,
        IExit,
        DenyCommandReq,
    }
}
