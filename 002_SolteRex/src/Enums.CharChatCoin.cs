/*
 * Declares numeric vocabularies for character stats, character kinds, chase-warp states, chat
 * channels, classes, coin prize trades, coin and commodity kinds and UI colours. Most members take
 * implicit consecutive values, so declaration order is the number, and inserting a member shifts
 * every later one. Four enums close their contiguous run with a Num or END count and then add
 * fixed-number members past it, which a loop bounded by that count stops before.
 */
using System;

namespace SolteRex
{
	/// <summary>
	/// After Def, stats come in blocks: _Top aliases the first entry, _End is one past the last and
	/// _Last is _End - 1, so AttrAtkMaxLeft_Top is 12, _End is 16, and Fire to Wind fill 12 to 15.
	/// Since an implicit value is the previous one plus one, each _End shares its number with the
	/// member after _Last, as AttrAtkMaxLeft_End and AttrAtkMinLeft are both 16.
	/// </summary>
	public enum e_CharStatus
	{
		None,
		MaxHP,
		MaxMP,
		Str,
		Dex,
		Int,
		AtkMaxLeft,
		AtkMinLeft,
		AtkMaxRight,
		AtkMinRight,
		Def,
		AttrAtkMaxLeft,
		AttrAtkMaxLeft_Top,
		AttrAtkMaxLeft_Fire = AttrAtkMaxLeft_Top,
		AttrAtkMaxLeft_Water,
		AttrAtkMaxLeft_Earth,
		AttrAtkMaxLeft_Wind,
		AttrAtkMaxLeft_End,
		AttrAtkMaxLeft_Last = AttrAtkMaxLeft_End - 1,
		AttrAtkMinLeft,
		AttrAtkMinLeft_Top,
		AttrAtkMinLeft_Fire = AttrAtkMinLeft_Top,
		AttrAtkMinLeft_Water,
		AttrAtkMinLeft_Earth,
		AttrAtkMinLeft_Wind,
		AttrAtkMinLeft_End,
		AttrAtkMinLeft_Last = AttrAtkMinLeft_End - 1,
		AttrAtkMaxRight,
		AttrAtkMaxRight_Top,
		AttrAtkMaxRight_Fire = AttrAtkMaxRight_Top,
		AttrAtkMaxRight_Water,
		AttrAtkMaxRight_Earth,
		AttrAtkMaxRight_Wind,
		AttrAtkMaxRight_End,
		AttrAtkMaxRight_Last = AttrAtkMaxRight_End - 1,
		AttrAtkMinRight,
		AttrAtkMinRight_Top,
		AttrAtkMinRight_Fire = AttrAtkMinRight_Top,
		AttrAtkMinRight_Water,
		AttrAtkMinRight_Earth,
		AttrAtkMinRight_Wind,
		AttrAtkMinRight_End,
		AttrAtkMinRight_Last = AttrAtkMinRight_End - 1,
		/// <summary>
		/// AttrDefSum has no plain member before its _Top, unlike the four attack blocks, whose
		/// plain member takes the number just before _Top.
		/// </summary>
		AttrDefSum_Top,
		AttrDefSum_Fire = AttrDefSum_Top,
		AttrDefSum_Water,
		AttrDefSum_Earth,
		AttrDefSum_Wind,
		AttrDefSum_End,
		AttrDefSum_Last = AttrDefSum_End - 1,
		CriticalLeft,
		CriticalRight,
		BlockRate,
		BlockDamageReduce,
		/// <summary>
		/// The four race blocks list the same ten races in one order, so a race sits at the same
		/// offset from each _Top: Undead is _Top + 4, giving 43, 53, 63 and 73.
		/// </summary>
		RaceAtkSum_Top,
		RaceAtkSum_DemiHuman = RaceAtkSum_Top,
		RaceAtkSum_Beast,
		RaceAtkSum_Dragon,
		RaceAtkSum_MagicMonster,
		RaceAtkSum_Undead,
		RaceAtkSum_Devil,
		RaceAtkSum_Object,
		RaceAtkSum_Tower,
		RaceAtkSum_Mechanical,
		RaceAtkSum_Demon,
		RaceAtkSum_End,
		RaceAtkSum_Last = RaceAtkSum_End - 1,
		RaceDefSum_Top,
		RaceDefSum_DemiHuman = RaceDefSum_Top,
		RaceDefSum_Beast,
		RaceDefSum_Dragon,
		RaceDefSum_MagicMonster,
		RaceDefSum_Undead,
		RaceDefSum_Devil,
		RaceDefSum_Object,
		RaceDefSum_Tower,
		RaceDefSum_Mechanical,
		RaceDefSum_Demon,
		RaceDefSum_End,
		RaceDefSum_Last = RaceDefSum_End - 1,
		RaceDamageSum_Top,
		RaceDamageSum_DemiHuman = RaceDamageSum_Top,
		RaceDamageSum_Beast,
		RaceDamageSum_Dragon,
		RaceDamageSum_MagicMonster,
		RaceDamageSum_Undead,
		RaceDamageSum_Devil,
		RaceDamageSum_Object,
		RaceDamageSum_Tower,
		RaceDamageSum_Mechanical,
		RaceDamageSum_Demon,
		RaceDamageSum_End,
		RaceDamageSum_Last = RaceDamageSum_End - 1,
		RaceHaveDamageSum_Top,
		RaceHaveDamageSum_DemiHuman = RaceHaveDamageSum_Top,
		RaceHaveDamageSum_Beast,
		RaceHaveDamageSum_Dragon,
		RaceHaveDamageSum_MagicMonster,
		RaceHaveDamageSum_Undead,
		RaceHaveDamageSum_Devil,
		RaceHaveDamageSum_Object,
		RaceHaveDamageSum_Tower,
		RaceHaveDamageSum_Mechanical,
		RaceHaveDamageSum_Demon,
		RaceHaveDamageSum_End,
		RaceHaveDamageSum_Last = RaceHaveDamageSum_End - 1,
		BossAtk,
		BossDef,
		BossDamage,
		BossHaveDamage,
		NonBossAtk,
		NonBossDef,
		NonBossDamage,
		NonBossHaveDamage,
		/// <summary>
		/// Only index 3 of the seven abnormal entries has a second name, Stun: 90 here and 97 in
		/// AntiAbnormalRate.
		/// </summary>
		AbnormalReduce_Top,
		AbnormalReduce_0 = AbnormalReduce_Top,
		AbnormalReduce_1,
		AbnormalReduce_2,
		AbnormalReduce_3,
		AbnormalReduce_Stun = AbnormalReduce_3,
		AbnormalReduce_4,
		AbnormalReduce_5,
		AbnormalReduce_6,
		AbnormalReduce_End,
		AbnormalReduce_Last = AbnormalReduce_End - 1,
		AntiAbnormalRate_Top,
		AntiAbnormalRate_0 = AntiAbnormalRate_Top,
		AntiAbnormalRate_1,
		AntiAbnormalRate_2,
		AntiAbnormalRate_3,
		AntiAbnormalRate_Stun = AntiAbnormalRate_3,
		AntiAbnormalRate_4,
		AntiAbnormalRate_5,
		AntiAbnormalRate_6,
		AntiAbnormalRate_End,
		AntiAbnormalRate_Last = AntiAbnormalRate_End - 1,
		Weight,
		WalkSpeed,
		RunSpeed,
		LockSpeed,
		AttackSpeed,
		HPRecoverySpeed,
		MPRecoverySpeed,
		ExpBoost,
		/// <summary>
		/// Num is 109, one past ExpBoost, and the explicit members start at 110; one more stat
		/// above Num would make Num 110, the same number as OTHER_CRITICAL_DAMAGERATE.
		/// </summary>
		Num,
		/// <summary>
		/// Stats of the other scheme with no member above: they lie past Num, so PlayerStatus sizes its
		/// array by the largest value. Each CHAOS..PETIFY and FIRE..DARK pair is a range that
		/// AffectTable pairs with an e_MagicEffect range of the same size.
		/// </summary>
		OTHER_CRITICAL_DAMAGERATE = 110,
		OTHER_CRITICAL_BONUSRATE = 111,
		OTHER_CRITICAL_ITEMDAMAGERATE = 112,
		BLOW_BONUS_SIZE = 113,
		OTHER_MIN_DAMAGE_COEF = 114,
		CSTAT_RESIST_INT_CHAOS = 115,
		CSTAT_RESIST_INT_ATTRIBUTE = 116,
		CSTAT_RESIST_INT_FREESE = 117,
		CSTAT_RESIST_INT_SILENCE = 118,
		CSTAT_RESIST_INT_POISON = 119,
		CSTAT_RESIST_INT_SEAL = 120,
		CSTAT_RESIST_INT_STONE = 121,
		CSTAT_RESIST_INT_SLOWING = 122,
		CSTAT_ATT_LEFT_CURSE = 123,
		CSTAT_ATT_RIGHT_CURSE = 124,
		CSTAT_DEF_CURSE = 125,
		CSTAT_ATT_LEFT_SKILL_LEVEL = 126,
		CSTAT_ATT_RIGHT_SKILL_LEVEL = 127,
		CSTAT_MAGIC_SKILL_LEVEL = 128,
		CSTAT_ATT_LEFT_MISS = 129,
		CSTAT_ATT_LEFT_CHAOS = 130,
		CSTAT_ATT_LEFT_PETIFY = 131,
		CSTAT_ATT_RIGHT_CHAOS = 132,
		CSTAT_ATT_RIGHT_PETIFY = 133,
		CSTAT_RESIST_CHAOS = 134,
		CSTAT_RESIST_PETIFY = 135,
		CSTAT_RESIST_TIME_CHAOS = 136,
		CSTAT_RESIST_TIME_PETIFY = 137,
		CSTAT_ATT_RIGHT_FIRE_ATTACK = 138,
		CSTAT_ATT_RIGHT_DARK_ATTACK = 139,
	}

	/// <summary>
	/// None is -1 so Player, Npc and Num take 0, 1 and 2; OwnPlayer is fixed at 3, past Num, so a
	/// loop bounded by Num covers only Player and Npc.
	/// </summary>
	public enum e_CharType
	{
		None = -1,
		Player,
		Npc,
		Num,
		OwnPlayer = 3
	}

	public enum e_ChaseWarpState
	{
		Start,
		NotFound,
		NotFoundForLeader,
		Found,
		DungeonRoomDismiss
	}

	/// <summary>
	/// Each member is one bit, so kinds combine with | and are tested with &amp;, as Party | Guild
	/// is 3. No member is zero, so an empty set has no name.
	/// </summary>
	[Flags]
	public enum e_ChatTypeKind
	{
		Party = 1,
		Guild = 2,
		PVP_Team_A = 4,
		PVP_Team_B = 8,
		System_Red = 0x10,
		System_Orange = 0x20,
		System_Yellow = 0x40,
		System_Aqua = 0x80,
		System_Blue = 0x100,
		System_Pink = 0x200,
		System_Purple = 0x400,
		Command = 0x800,
		E_CTK_PVP_DEMON = 0x2000,
		E_CTK_PVP_HUMAN = 0x1000,
	}

	/// <summary>
	/// Berserk is fixed at 10 and the next five run to 15, leaving 3 to 9 unused; Opening,
	/// BonusEffectSkillAdd and All sit at 100, 200 and 999, above every class.
	/// </summary>
	public enum e_Class
	{
		Fighter,
		Rogue,
		Mage,
		Berserk = 10,
		Hunter,
		Archmage,
		Knight,
		Assassin,
		Summoner,
		Opening = 100,
		BonusEffectSkillAdd = 200,
		All = 999,
		/// <summary>
		/// GM characters and the empty skill group's class: no class the server sends.
		/// </summary>
		CLASS_GM = 1000,
		Unknown = 1001,
	}

	/// <summary>
	/// Success variants take 0 to 2 and failures 3 to 7, with Error at 8.
	/// </summary>
	public enum e_CoinPrizeTradeResult
	{
		Success,
		SuccessStorage,
		SuccessPresentBox,
		FailureCoinLack,
		FailureItemFull,
		FailureTimeLimit,
		FailureAccountLimit,
		FailureCharacterLimit,
		Error,
		/// <summary>
		/// Results of the other scheme that the server never sends; they only key messages.
		/// </summary>
		RESULT_NG = 100,
		RESULT_SOLD_OUT = 101,
		STOCK_OUT = 102,
	}

	public enum e_CoinType
	{
		Guild,
		Raid,
		Event
	}

	public enum e_CommodityCategory
	{
		Equip,
		Gem,
		Ticket,
		Money,
		Point,
		TreasureBox,
		PotionHP,
		PotionMP,
		GreetingPoint,
		GuildPoint,
		SkillPoint,
		EquipCost,
		VLPoint,
		ResurrectionTicket,
		GoldGachaTicket,
		SilverGachaTicket,
		BronzeGachaTicket,
		EventGachaTicket,
		APPotion,
		RPPotion,
		SkillReset,
		ClassChange,
		Coin,
		RaidKey,
		SerialCodeDistribution,
		Error,
		/// <summary>
		/// Num is 26 and counts Error too, which is 25.
		/// </summary>
		Num,
		/// <summary>
		/// Categories of the other scheme that no server number or table names; they lie past Num.
		/// </summary>
		Card = 100,
		ItemBox = 101,
		aih = 102,
		e_CommodityCategory_MultiIcon = 103,
		items_for_strengthen = 104,
		matsubi_kakera = 105,
		series_point = 106,
	}

	public enum e_CommonParameter_Color
	{
		Button_Normal,
		Button_Push,
		Button_Disable,
		Label_Normal,
		Label_Push,
		Label_Disable,
		Icon_Normal,
		Icon_Disable,
		PvP_TeamA,
		PvP_TeamB,
		PvP_Icon_Myself,
		PvP_Icon_TowerDefault,
		PvP_Icon_Dead,
		Npc_Normal,
		Npc_Boss,
		Npc_Unique,
		/// <summary>
		/// Npc_Race_None is 16 and the ten races follow in the e_CharStatus race order, so Undead,
		/// offset 4 there, is 16 + 1 + 4 = 21.
		/// </summary>
		Npc_Race_None,
		Npc_Race_DemiHuman,
		Npc_Race_Beast,
		Npc_Race_Dragon,
		Npc_Race_MagicMonster,
		Npc_Race_Undead,
		Npc_Race_Devil,
		Npc_Race_Object,
		Npc_Race_Tower,
		Npc_Race_Mechanical,
		Npc_Race_Demon,
		Npc_Attr_None,
		Npc_Attr_Fire,
		Npc_Attr_Water,
		Npc_Attr_Earth,
		Npc_Attr_Wind,
		Tutorial_Inv_StatusFrame,
		TextColor_Warning,
		CharacterNameColor_Friend,
		CharacterNameColor_GuildMember,
		CharacterNameColor_GuildName,
		/// <summary>
		/// ChatColor_Party to ChatColor_Command, 37 to 48, follow the e_ChatTypeKind bits from
		/// Party (bit 0) to Command (bit 11), so bit n lines up with ChatColor_Party + n.
		/// </summary>
		ChatColor_Party,
		ChatColor_Guild,
		ChatColor_PVP_Team_A,
		ChatColor_PVP_Team_B,
		ChatColor_System_Red,
		ChatColor_System_Orange,
		ChatColor_System_Yellow,
		ChatColor_System_Aqua,
		ChatColor_System_Blue,
		ChatColor_System_Pink,
		ChatColor_System_Purple,
		ChatColor_Command,
		VisualItem_IneffectualItem,
		Damage_Number,
		Critical_Sprite,
		Block_Sprite,
		Resist_Sprite,
		Have_Damage_Number,
		Have_Critical_Sprite,
		Blocked_Sprite,
		Resisted_Sprite,
		MPDamage_Number,
		HPHeal_Number,
		MPHeal_Number,
		/// <summary>
		/// Slot colours come in enable/disable pairs from 61, so slot n counted from 0 has enable
		/// 61 + 2n and disable 62 + 2n.
		/// </summary>
		Storage_FirstCharSlotCharacterNameEnableColor,
		Storage_FirstCharSlotCharacterNameDisableColor,
		Storage_SecondCharSlotCharacterNameEnableColor,
		Storage_SecondCharSlotCharacterNameDisableColor,
		Storage_ThirdCharSlotCharacterNameEnableColor,
		Storage_ThirdCharSlotCharacterNameDisableColor,
		/// <summary>
		/// END is 67; the explicit members start at 74 and skip numbers, so values past END can't
		/// be walked by adding one.
		/// </summary>
		END,
		/// <summary>
		/// Colours of the other scheme with no declared row; they keep the numbers past END that the
		/// shipped common parameter table holds rows for.
		/// </summary>
		BrightBlue = 74,
		CMN_COLOR_56 = 75,
		COLOR_E_GRAY = 76,
		COLOR_E_GUEST_CHAR_USER_MESSAGE = 77,
		C_FONT_RED = 80,
		C_FORMAL_PALADIN = 81,
		CharWindowFrame = 82,
		ColorCode_ChatText_NormalColor = 84,
		ColorCode_ChatText_SystemColor = 89,
		DANM_COLOR_HEAL_MAGIC = 93,
		DANM_COLOR_HEAL_PHYS = 94,
		DANM_COLOR_INSTANT_DEATH = 95,
		E_GUILD_RANKING_BUTTON_TEXT = 99,
		FieldAttack = 108,
		FlyingAttack = 109,
		FlyingAttackSplash = 110,
		Guild_MemberNameLabel = 116,
		Guild_SelfNameLabel = 117,
		HilightText = 118,
		ICE = 119,
		IDIP_MESSAGE_DIALOG_TEXT_COLORBAR_COLOR_CODE = 120,
		INVENTORY_FRAME_BLINK = 121,
		LIGHT_WHITE_COLOR = 122,
		MENU_ITEM_TEXT_COLOR = 123,
		MyCharName = 130,
		MyCharName_Disable = 137,
		NORMAL_WINDOW_TEXT_YELLOW = 138,
		Orange = 142,
		SLOT_FADING_RED = 148,
		SOIL = 149,
		SubBlue = 150,
		SubOrangeRed = 151,
		THUNDER = 152,
		UIColor_050 = 153,
		UIColor_051 = 154,
		YELLOW_1 = 157,
		YELLOW_COLOR = 158,
		eNPC_Race_Bird = 169,
		eNPC_Race_Child = 170,
		eNPC_Race_Elf = 173,
		eNPC_Race_Lilty = 175,
		eNPC_Race_Plant = 176,
		eNPC_Race_Special = 177,
		e_CommonParameter_Color_BackItem = 180,
		gd_name_color = 181,
		MasterPlayerColor = 184,
	}
}
