/*
 * Notice kinds where NotNotify is zero and so the default.
 */
namespace SolteRex
{
    public enum e_NotifyKind
    {
        NotNotify,
        AutomaticKickout,
        ChangeGuildMaster,
        e_NotifyKind_DropOut,
        e_NotifyKind_Reject,
    }
}
