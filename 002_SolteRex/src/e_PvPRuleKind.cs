/*
 * Rule kinds where NOT_PVP is the default zero.
 */
namespace SolteRex
{
    public enum e_PvPRuleKind
    {
        NOT_PVP,
        RESOURCE,
        KILL_THE_KING
    }
}
