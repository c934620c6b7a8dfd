/*
 * Invitation inquiry replies; InvitationTrue 0, InvitationFalse 1, then two error codes.
 */
namespace SolteRex
{
	public enum e_InquiryInvitationRep
	{
		InvitationTrue,
		InvitationFalse,
		ErrorGuildIsNotFound,
		ErrorOther
	}
}
