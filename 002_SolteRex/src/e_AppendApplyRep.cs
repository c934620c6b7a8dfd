/*
 * Replies to a guild application, from Success at 0 through ErrorOther at 7.
 */
namespace SolteRex
{
    public enum e_AppendApplyRep
    {
        Success,
        ErrorGuildIsNotFound,
        ErrorMemberMax,
        ErrorAlreadyApply,
        ErrorMyGuildApply,
        ErrorNotAloneGuild,
        ErrorContainsNGWord,
        ErrorOther,
    }
}
