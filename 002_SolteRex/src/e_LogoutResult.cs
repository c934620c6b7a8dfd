/*
 * Logout outcomes numbered 0–3, Success at 0 and OtherError last.
 */
namespace SolteRex
{
	public enum e_LogoutResult
	{
		Success,
		LogoutDoing,
		DifferentCharacter,
		OtherError
	}
}
