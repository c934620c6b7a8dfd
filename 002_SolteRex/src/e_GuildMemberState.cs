/*
 * Member states 0–4; Unknown is 0, so a default value reads as Unknown.
 */
namespace SolteRex
{
	public enum e_GuildMemberState
	{
		Unknown,
		NoData,
		GuildMember,
		NotGuildMember,
		Deleted,
	}
}
