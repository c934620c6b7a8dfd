/*
 * Invitation code outcomes: Success 0, Registered 1, Limited 2, WrongCode 3.
 */
namespace SolteRex
{
	public enum e_InvitationCodeOperationResult
	{
		Success,
		Registered,
		Limited,
		WrongCode
	}
}
