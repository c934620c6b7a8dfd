/*
 * Invitation cancel outcomes numbered 0–4; Success first, ErrorOther last at 4.
 */
namespace SolteRex
{
	public enum e_GuildInvitationCancelResult
	{
		Success,
		ErrorGuildIsNotFound,
		ErrorInvitationIsNotFound,
		ErrorInvitationNotYou,
		ErrorOther
	}
}
