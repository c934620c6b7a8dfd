/*
 * Guild info reply: Success 0, then two error codes 1 and 2.
 */
namespace SolteRex
{
	public enum e_GuildInfoRep
	{
		Success,
		ErrorGuildIsNotFound,
		ErrorNotMember
	}
}
