/*
 * Lobby info request outcomes 0–4, Success at 0 and Unknown at 1.
 */
namespace SolteRex
{
	public enum e_GuildLobbiesInfoRequestResult
	{
		Success,
		Unknown,
		NotBelong,
		GuildNone,
		NotMember
	}
}
