/*
 * Invitation outcomes numbered 0–10; DoGuildOrBeGuildMember follows ErrorOther as 10, after all
 * the error codes.
 */
namespace SolteRex
{
	public enum e_GuildInvitationResult
	{
		Success,
		ErrorGuildIsNotFound,
		ErrorCharacterDeleted,
		ErrorCharacterLimit,
		ErrorNGWord,
		ErrorOneself,
		ErrorAlreadyGuildMember,
		ErrorAlreadyInvitation,
		ErrorMemberMaxNum,
		ErrorOther,
		DoGuildOrBeGuildMember,
	}
}
