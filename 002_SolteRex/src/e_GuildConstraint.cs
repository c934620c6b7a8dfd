/*
 * Named guild limits held as enum values; cast to int to use 2 or 64.
 */
namespace SolteRex
{
	public enum e_GuildConstraint
	{
		ActionHistoryParameterCount = 2,
		GuildFlagCountMax = 64
	}
}
