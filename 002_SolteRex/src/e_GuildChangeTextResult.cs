/*
 * Guild text-change outcomes; Success is 0, and the upper-case name follows UnknownError as 8.
 */
namespace SolteRex
{
	public enum e_GuildChangeTextResult
	{
		Success,
		NGWord,
		NumberOnly,
		CharacterLimit,
		Overlap,
		NotMaster,
		ContainWhiteSpace,
		UnknownError,
		RET_ERROR_RENAME_ONLY_SIGN,
	}
}
