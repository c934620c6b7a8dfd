/*
 * Outcomes of changing the guild master: Success at 0, then three errors.
 */
namespace SolteRex
{
    public enum e_ChangeMasterResult
    {
        Success,
        ErrorGuildIsNotFound,
        ErrorNotRequestorIsGuildMaster,
        ErrorNotGuildMember,
    }
}
