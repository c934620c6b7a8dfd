/*
 * Outcomes of banishing a guild member: Success at 0, then three errors.
 */
namespace SolteRex
{
    public enum e_BanishGuildMemberResult
    {
        Success,
        ErrorGuildIsNotFound,
        ErrorNotRequestorIsGuildMaster,
        ErrorNotGuildMember,
    }
}
