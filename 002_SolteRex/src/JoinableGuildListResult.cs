/*
 * Result of listing joinable guilds: Success is 0, UnknownError is 1.
 */
namespace SolteRex
{
    public enum JoinableGuildListResult
    {
        Success,
        UnknownError,
    }
}
