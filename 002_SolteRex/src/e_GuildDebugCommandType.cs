/*
 * Four guild debug command kinds numbered 0–3 by position.
 */
namespace SolteRex
{
	public enum e_GuildDebugCommandType
	{
		AddGuildExp,
		AddGuildRankingPoints,
		ResetGuildRankingPoints,
		PostGuildMessageBoardStory
	}
}
