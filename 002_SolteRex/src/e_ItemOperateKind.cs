/*
 * Item operation kinds numbered 0–22 by position; Unknown is 0, so an unset value reads as
 * Unknown.
 */
namespace SolteRex
{
	public enum e_ItemOperateKind
	{
		Unknown,
		Notice,
		Move,
		Sort,
		Drop,
		Pickup,
		Warp,
		OpenTreasureBox,
		PresentBox,
		QuestReward,
		Synthesis,
		CharacterCreate,
		PvPReward,
		MissionReward,
		CoinShop,
		ResetByTutorial,
		RecoverNoWeapon,
		DrawGacha,
		LoginBonus,
		GuildRankingReward,
		RaidAchievementReward,
		RaidReward,
		Debug
	}
}
