/*
 * Login failure reasons: Banned 0, NotFoundAccount 1; the default value is Banned.
 */
namespace SolteRex
{
	public enum e_LoginFailedReason
	{
		Banned,
		NotFoundAccount
	}
}
