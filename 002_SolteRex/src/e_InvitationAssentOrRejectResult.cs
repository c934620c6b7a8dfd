/*
 * Assent-or-reject outcomes numbered 0–7; SelfGuildSpecified follows ErrorOther as 7.
 */
namespace SolteRex
{
	public enum e_InvitationAssentOrRejectResult
	{
		Success,
		ErrorGuildIsNotFound,
		ErrorFirstGuild,
		ErrorMemberMax,
		ErrorNotFindInvitation,
		ErrorInvitationRunning,
		ErrorOther,
		SelfGuildSpecified,
	}
}
