// Enums that the Boxers and the messages use and no file declared. Each travels as an int
// ((int)x / (E)o.UnboxInt()); the members are those the code names.
// No case, table or message in the tree fixes the numbers of the quest, tutorial, flag, gacha
// and deletion members; the long lists carry explicit numbers so that added members keep them.
namespace SolteRex
{
	/// <summary>
	/// Members are numbered implicitly from 0, so Accepted is 0 and is also the value of an unset
	/// field. countLimitOverDay is 1 and acceptableMaxNum is 2; inserting or reordering members
	/// changes the ints that are cast to and from this enum.
	/// </summary>
	public enum AcceptQuestResult
	{
		Accepted,
		countLimitOverDay,
		acceptableMaxNum,
	}

	/// <summary>
	/// Accepted is 0 and cannotAbandon is 1, so any nonzero int that is cast here reads as a
	/// failure or as an unnamed value.
	/// </summary>
	public enum AbandonQuestResult
	{
		Accepted,
		cannotAbandon,
	}

	/// <summary>
	/// NEXT_QUEST_END takes 2 by implicit numbering, after Accepted at 0 and notReceivable at 1.
	/// </summary>
	public enum ReceiveQuestRewardResult
	{
		Accepted,
		notReceivable,
		NEXT_QUEST_END,
	}

	/// <summary>
	/// Numbers run from 0 to 80 with no gaps or duplicates, 81 members in all.
	/// </summary>
	public enum TutorialCompletionReport
	{
		/// <summary>
		/// The first member takes 0 implicitly, so the explicit numbering that starts at 1 on the
		/// next line leaves no gap.
		/// </summary>
		TUTORIAL_COMPLETION_REPORT_ST,
		AttributionItemTutorialCompleted = 1,
		bulkSellTutorialCompleted = 2,
		chargeSkillFieldTutorialCompleted = 3,
		chargeSkillTutorialCompleted = 4,
		completeBlootCrypt = 5,
		completeBossBattleTutorial = 6,
		completeBoxContentsObtainedTutorial = 7,
		completeClassChangeTutorial = 8,
		completeClassUp01Tutorial = 9,
		completeClassUp02Tutorial = 10,
		completeClassUpCountTutorial = 11,
		completeClassUpGuide01Tutorial = 12,
		completeClassUpTutorial = 13,
		completeCreateGuildTutorial = 14,
		completeDemonLordGemTutorial = 15,
		completeDemonLordTutorial = 16,
		completeDesertFinalTutorial = 17,
		completeDressupTutorial = 18,
		completeDungeonTutorial = 19,
		completeEquipTutorial = 20,
		completeFirstDieTutorial = 21,
		completeForest2Tutorial = 22,
		completeForestFirstClearTutorial = 23,
		completeForestStageTutorial = 24,
		completeForestTutorial = 25,
		completeGachaWindowTutorial = 26,
		completeGemTutorial = 27,
		completeGuideMenuTutorial = 28,
		completeGuildInfoTutorial = 29,
		completeGuildMemberListTutorial = 30,
		completeGuildMenuTutorial = 31,
		completeGuildRankingTutorial = 32,
		completeGuildSearchWindowTutorial = 33,
		completeGuildTutorial = 34,
		completeHellTutorial = 35,
		completeIntroductionTutorial = 36,
		completeInvitationTutorial = 37,
		completeNewGachaTutorial = 38,
		completeOtherPlayerMypageTutorial = 39,
		completePartyLobbyTutorial = 40,
		completePVPTutorial = 41,
		completePVPWindowTutorial = 42,
		completeSearchGuildTutorial = 43,
		completeSubEquipmentLockTutorial = 44,
		completeSubEquipmentWindowTutorial = 45,
		completeSuffix = 46,
		completeVampireBasementTutorial = 47,
		EXCEED_EQUIPMENT_COST = 48,
		forceFaild = 49,
		JOINING_GUILD_01 = 50,
		JOINING_GUILD_02 = 51,
		JOINING_GUILD_03 = 52,
		JOINING_GUILD_04 = 53,
		JOINING_GUILD_05 = 54,
		JOINING_GUILD_SKIP = 55,
		OPEN_WINDOW_CLASS_UP = 56,
		presentTutorialCompleted = 57,
		reviveTutorialCompleted = 58,
		selectAreaTutorialCompleted = 59,
		SELL_COMMON_REPORT_1USER = 60,
		sellTutorialCompleted = 61,
		sub_equipment_02_unlock_tutorial = 62,
		sub_equipment_03_unlock_tutorial = 63,
		sub_equipment_04_unlock_tutorial = 64,
		sub_equipment_cancel_tutorial = 65,
		sub_equipment_dungeon_tutorial = 66,
		sub_equipment_equip_tutorial = 67,
		sub_equipment_lock_tutorial = 68,
		sub_equipment_no_permit_tutorial = 69,
		sub_equipment_unlock_eqmin_tutorial = 70,
		SUB_EQUIPMENT_WINDOW_TUTORIAL = 71,
		SubEquipmentFirstPlaza = 72,
		SubEquipmentFirstWindow = 73,
		SubEquipmentSecondPlaza = 74,
		SubEquipmentSecondWindow = 75,
		SubEquipmentThirdPlaza = 76,
		SubEquipmentThirdWindow = 77,
		synthesisCountTutorialCompleted = 78,
		viewingSynthesisWindowCompleted = 79,
		/// <summary>
		/// A member added after this one without a number takes 81.
		/// </summary>
		warehouseTutorialCompleted = 80,
	}

	/// <summary>
	/// MESSAGE is 0 and CHECK is 1, so an unset value reads as MESSAGE.
	/// </summary>
	public enum QuestConditionalCategory
	{
		MESSAGE,
		CHECK,
	}

	/// <summary>
	/// One flag id a value, not a bit mask: GmsvPlayerFlagNotify.playerFlag lists the flags that are
	/// set, one element each, and the callers test one member at a time (PlayerFlagMemorizer[flag]).
	/// </summary>
	public enum PlayerFlag
	{
		/// <summary>
		/// Several names also appear in TutorialCompletionReport, but their numbers differ:
		/// completeBlootCrypt is 5 in both, while completeDungeonTutorial is 19 there and 13 here.
		/// Casting between the two enums through an int therefore does not carry names across.
		/// </summary>
		ableToOpenGuildWindow = 0,
		ARMORY_WINDOW_OPEN_TUT = 1,
		ATTRIBUTE_COMPLETION_REPORT = 2,
		COMPLETE_TUTORIAL = 3,
		COMPLETE_TUTORIAL_PLAYERFLAG = 4,
		completeBlootCrypt = 5,
		completeBulkSellTutorial = 6,
		completeChargeSkillTutorial = 7,
		completeClassUpCountTutorial = 8,
		completeCountAttributeTutorial = 9,
		completeDemonLordGemTutorial = 10,
		completeDemonLordTutorial = 11,
		completeDesertFinalTutorial = 12,
		completeDungeonTutorial = 13,
		completeForest2Tutorial = 14,
		completeGuildBonusTutorial = 15,
		completeGuildSearchTutorial = 16,
		completeGuildTutorial = 17,
		completePartyLobbyTutorial = 18,
		completePVPTutorial = 19,
		completeReviveTutorial = 20,
		completeSellTutorial = 21,
		completeSynthesisTutorial = 22,
		completeVampireBasementTutorial = 23,
		completeViewingSynthesisWindow = 24,
		completeWarehouseTutorial = 25,
		COST_OVER_COMPLETION_REPORT = 26,
		EnableGuildTutorial = 27,
		END_TUTORIAL_COMMON = 28,
		END_TUTORIAL_MISSION_MYPAGE = 29,
		EVO_COMPLETION_REPORT = 30,
		EXECUTE_EVOFUSION_WINDOW_TUT = 31,
		EXECUTE_GEM_WINDOW_TUT = 32,
		FANG = 33,
		FLAG_EVOFUSION_TUTORIAL = 34,
		flagDiedOnce = 35,
		flagForestCleared = 36,
		flagGuildCreated = 37,
		flagGuildJoined = 38,
		flagGuildTutorialComplete = 39,
		flagInvitationTutorialEnd = 40,
		flagShowRewardWindow = 41,
		flagSubEquipmentWindowTutorial = 42,
		FUSION_COMPLETION_REPORT = 43,
		GachaSelectTutorial = 44,
		GEM_TAB_OPEN = 45,
		Guild = 46,
		GuildIntroductionTutorial = 47,
		GuildPay = 48,
		ITEM_SALE_WINDOW_OPEN_TUT = 49,
		Mission = 50,
		ON_TUTORIAL = 51,
		OpenLobby = 52,
		PF_DRESSING_EQUIPMENT_WINDOW_TUTORIAL = 53,
		PF_EQUIPMENT_WINDOW_TUTORIAL = 54,
		Raid = 55,
		recieveChargeTutorial = 56,
		selectAreaTutorialEnd = 57,
		SELL_COMPLETION_REPORT = 58,
		SYNTHESIS_WINDOW_OPEN_TUT = 59,
		TREASURE_BOX_QUEST_CLEAR = 60,
		TUTORIAL = 61,
		tutorial07_Complete = 62,
		tutorial08_Complete = 63,
		tutorial15_Complete = 64,
		tutorial16_Complete = 65,
		tutorial17_Complete = 66,
		tutorial18_Complete = 67,
		tutorial19_Complete = 68,
		tutorial20_Complete = 69,
		tutorial21_Complete = 70,
		tutorial22_Complete = 71,
		tutorial23_Complete = 72,
		tutorial24_Complete = 73,
		tutorial25_Complete = 74,
		tutorial26_Complete = 75,
		tutorial28_Complete = 76,
		tutorial29_Complete = 77,
		tutorial30_Complete = 78,
		tutorial31_Complete = 79,
		tutorial32_Complete = 80,
		tutorial33_Complete = 81,
		tutorial34_Complete = 82,
		tutorial35_Complete = 83,
		tutorial36_Complete = 84,
		tutorial37_Complete = 85,
		tutorial38_Complete = 86,
		tutorial39_Complete = 87,
		tutorial40_Complete = 88,
		tutorial41_Complete = 89,
		tutorial42_Complete = 90,
		tutorial43_Complete = 91,
		TUTORIAL_ADVENTURE_SET_PARTY = 92,
		TUTORIAL_BY_WINDOW_GUILD_DETAIL = 93,
		TUTORIAL_CLASS_UP_READ = 94,
		TUTORIAL_END = 95,
		TUTORIAL_FINISH = 96,
		TUTORIAL_GUILDSETTING = 97,
		TUTORIAL_SELECTING_GUILD = 98,
		tutorialCompletionPresent = 99,
		WINDOW_OPENED = 100,
		World_Sleipnir = 101,
		WorldGuide = 102,
		/// <summary>
		/// This is the largest value, so a table that uses the flag as its index needs 104 slots,
		/// for 0 through 103.
		/// </summary>
		completeBossBattleTutorial = 103,
	}

	/// <summary>
	/// Success is 0 and FAILED is 1, so an unset value reads as Success.
	/// </summary>
	public enum CheckingToAllowCharDeleteResult
	{
		Success,
		FAILED,
	}

	/// <summary>
	/// Normal is 0, Special is 1 and Ticket is 2, numbered implicitly in declaration order.
	/// </summary>
	public enum GachaWindowTabKind
	{
		Normal,
		Special,
		Ticket,
	}

	/// <summary>
	/// The eight kinds take 0 through 7 in declaration order, from ANCHOR through TIMER.
	/// </summary>
	public enum e_BattleUIWidgetType
	{
		ANCHOR,
		BAR,
		COUNT_DOWN,
		ICON,
		ITEM,
		SKILL,
		TEXT,
		TIMER,
	}

	/// <summary>
	/// The only member, NoSuchToken, is 0 and is also the default value. Casting any other int to
	/// this type succeeds without an error but matches no name.
	/// </summary>
	public enum SelectAccountErrorCode
	{
		NoSuchToken,
	}

	/// <summary>
	/// NO_TARGET is 0, so an unset mode reads as NO_TARGET, and BOX_OBJECT is 1.
	/// </summary>
	public enum e_AiMode
	{
		NO_TARGET,
		BOX_OBJECT,
	}

	/// <summary>
	/// The type is marked as flags but declares no members, so every value, including 0, prints as
	/// its bare number. Bit tests on it need raw int masks.
	/// </summary>
	[System.Flags]
	public enum DayOfWeekMask
	{
	}
}
