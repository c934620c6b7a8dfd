/*
 * Outcomes of posting to the guild message board, with Success at 0.
 */
namespace SolteRex
{
    public enum PostGuildMessageBoardResult
    {
        Success,
        OverMessageLength,
        UsingInvalidCharactors,
        VisitorUser,
        Unknown,
    }
}
