/*
 * Guide kinds numbered 0–29 by position, All at 0; inserting or reordering members renumbers every
 * later kind.
 */
namespace SolteRex
{
	public enum e_GuideKind
	{
		All,
		Invite,
		GuildMotion,
		GuideInvitaion,
		GuildVariation,
		FriendRequest,
		ToInvitationCode,
		FromInvitationCode,
		ClassUp,
		Present,
		OpenNewDungeon,
		OpenNewArea,
		EventGuildRanking,
		NewNormalGuildRanking,
		EmploymentGuild,
		AloneGuild,
		NewTreasureBox,
		SpareSkillPoint,
		GreetingPoint,
		APMax,
		WeaponsFull,
		ArmorsFull,
		ClearedQuest,
		AloneGuildLogin,
		Greet,
		UpdateGuildMessageBoard,
		FRIENDGREET,
		GUILDGREET,
		GachaInit,
		PARTY,
	}
}
