/*
 * Holds guild size and paging limits as enum values, so reading a limit as a number needs an int
 * cast: (int)MaximumGuildNameLength gives 8.
 */
namespace SolteRex
{
    public enum GuildCommonParameter
    {
        MaximumGuildNameLength = 8,
        MaximumGuildIntroductionLength = 30,
        MaximumGuildApply = 30,
        MaximumGuildInvitation = 30,
        MemberListMaxPerPage = 10,
        ActionHistoryMaxPerPage = 10,
        ApplyMaxPerPage = 10,
        InvitationMaxPerPage = 10,
        InvitationMessageMaxPerPage = 10,
        ActionHistoryMaxPage = 10,
        /// <summary>
        /// ApplyMaxPage is 99, while the other page caps are 10 or 1.
        /// </summary>
        ApplyMaxPage = 99,
        InvitationMaxPage = 10,
        InvitationMessageMaxPage = 1,
    }
}
