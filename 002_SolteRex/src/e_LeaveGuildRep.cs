/*
 * Leave-guild replies numbered 0–5; the upper-case name follows ErrorOther as 5.
 */
namespace SolteRex
{
	public enum e_LeaveGuildRep
	{
		Success,
		ErrorGuildIsNotFound,
		ErrorAloneGuild,
		ErrorBeDistinctFromGuildID,
		ErrorOther,
		NOT_BELONG_TO_ANY_GUILD,
	}
}
