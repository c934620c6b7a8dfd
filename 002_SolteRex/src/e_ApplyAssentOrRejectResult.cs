/*
 * Outcomes of assenting to or rejecting a guild application, numbered 0 to 10; the upper-case
 * members follow ErrorOther at 7.
 */
namespace SolteRex
{
    public enum e_ApplyAssentOrRejectResult
    {
        Success,
        ErrorGuildIsNotFound,
        ErrorFirstGuild,
        ErrorNotGuildMaster,
        ErrorMemberMax,
        ErrorNotFindApply,
        ErroreApplyRunning,
        ErrorOther,
        ALREADY_APPLY,
        ALREADY_JOIN_GUILD,
        MASTER_ALREADY_DETHOED,
    }
}
