/*
 * Result of saving a guild's joinable setting, with two error cases.
 */
namespace SolteRex
{
    public enum JoinableSaveResult
    {
        Success,
        ErrorGuildIsNotFound,
        ErrorNotRequestorIsGuildMaster,
    }
}
