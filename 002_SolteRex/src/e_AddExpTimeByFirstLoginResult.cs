/*
 * Outcomes of adding exp time on first login, valued 0 to 3.
 */
namespace SolteRex
{
    public enum e_AddExpTimeByFirstLoginResult
    {
        Success,
        AlreadyGetExp,
        ErrorGuildIsNotFound,
        ErrorMemberIsNotFound,
    }
}
