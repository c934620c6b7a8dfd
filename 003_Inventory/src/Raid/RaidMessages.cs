/*
 * Turns each raid screen text key in MessageID into a sheet name plus a three-part MessageDataId,
 * and fetches the text through the MessageDataLoader singleton. The static messageIds table holds
 * the whole mapping. GetMessage looks up a key and passes that pair straight to the loader.
 * GetRaidDifficulty picks a difficulty key through a switch and then goes through GetMessage.
 * Nothing changes the table after static initialization, so callers share it read-only.
 */
using System;
using System.Collections.Generic;

using SolteRex;

namespace Raid
{
/// <summary>
/// Holds no instance state; it is used only through its static members. The sheet fields must stay
/// declared above messageIds, as explained at those fields.
/// </summary>
public class RaidMessages
{
	/// <summary>
	/// Each member is used only as a key into messageIds, so the numeric value or order of a member
	/// has no effect on lookup. A member added here also needs an entry in the table, or GetMessage
	/// throws KeyNotFoundException from the Dictionary indexer.
	/// </summary>
	public enum MessageID {
		/// <summary>
		/// The two button labels come from the SYSM sheet rather than the RAID sheet, so they
		/// resolve from a sheet the raid entries do not use.
		/// </summary>
		ButtonOK,
		ButtonCancel,
		ErrorWindowTitle,
		ErrorWindowText_Already_Generated,
		ErrorWindowText_End_Period,
		ErrorWindowText_Dont_Meet_The_Conditions,
		ErrorWindowText_Cant_OpenWindow,
		/// <summary>
		/// This is the only error text on the SYS2 sheet; the others in this group are on the RAID
		/// sheet in the (1, 1, n) range.
		/// </summary>
		ErrorWindowText_For_Information,
		// Menu
		TabLabel_Keys,
		TabLabel_Invitations,
		TabLabel_History,
		TabLabel_Result,
		WebView_Title,
		RaidPoint_Num,
		RaidPoint_Time,
		WindoTitleUseKeys,
		WindoTextUseKeys,

		// Keys
		Keys_Message,
		Keys_UnclearMessage,
		Keys_UnclearMapWild,
		Keys_GoForReward,
		Keys_OpenDungeonButton,

		// Result
		Result_Timeup_Value,
		Result_BossHp_Percent,
		Result_TotalMember_Title,
		Result_TotalMember_Value,
		Result_LastHitPlayer,
		Result_ContributionPlayer,
		Result_GuildPoint,
		Result_TotalClearTime_Value,
		Result_ForceReturnTime_Value,
		Result_Success,
		Result_Creator,
		Result_Entrant,
		Result_LastHit,
		Result_Damage,
		Result_SelfDamage,
		Result_Contribution,

		// Reward
		Reward_Receive_Failed_OutSeason,


		// NaviMessage
		UseRPWindow_Title,
		/// <summary>
		/// Unlike the other two UseRPWindow keys, which use (1, 1, n), this caption reads RAID (1,
		/// 4, 10), the same group as the Result texts.
		/// </summary>
		UseRPWindow_Caption_Rematch,
		UseRPWindow_NowRP,

		// ViewCharacter
		Level,

		// RaidDifficultyType(RaidRoomType)
		Difficulty_Normal,
		Difficulty_Hard,
		Difficulty_Epic,
		Difficulty_Hell,

		// Revivail Window
		RevivailWindow_Title,
		/// <summary>
		/// The revive window mixes four sheets: most texts are RAID (1, 3, n), failure and timeout
		/// texts are WNDW (3, 1, n), the two titles are SYSM (1, 1, n) and the session retry is
		/// SYSM (5, 1, 16).
		/// </summary>
		RevivailWindow_LimitTimeMessage,
		RevivailWindow_GoTownButton,
		RevivailWindow_GoRevivalButton,
		RevivailWindow_GoPurchaseButton,
		RevivailWindow_UseRevivalTicket,
		RevivailWindow_HaveRevivalTicket,
		RevivailWindow_UseVLPoint,
		RevivailWindow_HaveVLPoint,
		RevivailWindow_PurchaseVLPointMessage,
		RevivailWindow_SecondsAgoWindowTitle,
		RevivailWindow_SecondsAgoWindowMessage,
		RevivailWindow_RevivailFailed,
		RevivailWindow_RevivailRetry,
		RevivailWindow_RevivailTicketShortage,
		RevivailWindow_RevivailAccountPointShortage,
		RevivailWindow_RevivailDoneTutorial,
		RevivailWindow_RevivailInvalidKind,
		RevivailWindow_TimeOutMessage,
		RevivailWindow_TimeOutRetryButton,
		RevivailWindow_TimeOutGoTitleButton,
		RevivailWindow_TimeOutTitle,
		RevivailWindow_GetSessionRetry,

		// レイド出撃エラー
		Raid_Access_OutSeason,

		/// <summary>
		/// Keeps a table entry pointing to RAID (0, 0, 0). GetRaidDifficulty uses it as its
		/// fallback, so unmatched input does not fail the dictionary lookup.
		/// </summary>
		NONE // getしようとしてるidが取得できないとき
	}

	/// <summary>
	/// Static field initializers run in textual order, so these five fields are set before
	/// messageIds is built. If they were moved below the table, its tuples would capture default
	/// sheet values.
	/// </summary>
	static readonly MessageDataSheetName sheetRAID = MessageDataSheetNames.RAID;
	static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
	static readonly MessageDataSheetName sheetGILD = MessageDataSheetNames.GILD;
	static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;
	static readonly MessageDataSheetName sheetWNDW = MessageDataSheetNames.WNDW;

	/// <summary>
	/// Keys are ValueWrapper instances built fresh here and again on each lookup. Matching
	/// therefore works only if ValueWrapper's Equals and GetHashCode compare the wrapped enum
	/// value. The collection initializer calls Add for each entry. A duplicate key would throw
	/// during type initialization and make every later use of the class fail. An id alone does not
	/// identify a text: ButtonOK is SYSM (1, 0, 0) and Difficulty_Normal is RAID (1, 0, 0), and
	/// only the sheet tells them apart.
	/// </summary>
	static readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds = new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>() {
		{new ValueWrapper<MessageID>(MessageID.ButtonOK), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 0))},
		{new ValueWrapper<MessageID>(MessageID.ButtonCancel), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 1))},

		{new ValueWrapper<MessageID>(MessageID.ErrorWindowTitle), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 15))},
		{new ValueWrapper<MessageID>(MessageID.ErrorWindowText_Already_Generated), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 16))},
		{new ValueWrapper<MessageID>(MessageID.ErrorWindowText_End_Period), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 14))},
		{new ValueWrapper<MessageID>(MessageID.ErrorWindowText_Dont_Meet_The_Conditions), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 20))},
		{new ValueWrapper<MessageID>(MessageID.ErrorWindowText_Cant_OpenWindow), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 22))},
		{new ValueWrapper<MessageID>(MessageID.ErrorWindowText_For_Information), Tuple.Create(sheetSYS2, new MessageDataId(18, 2, 12))},
		// Menu
		{new ValueWrapper<MessageID>(MessageID.TabLabel_Keys), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 0))},
		{new ValueWrapper<MessageID>(MessageID.TabLabel_Invitations), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 1))},
		{new ValueWrapper<MessageID>(MessageID.TabLabel_History), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 2))},
		{new ValueWrapper<MessageID>(MessageID.TabLabel_Result), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 3))},
		{new ValueWrapper<MessageID>(MessageID.WebView_Title), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 23))},
		{new ValueWrapper<MessageID>(MessageID.RaidPoint_Num), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 6))},
		{new ValueWrapper<MessageID>(MessageID.RaidPoint_Time), Tuple.Create(sheetSYSM, new MessageDataId(130, 0, 7))},
		{new ValueWrapper<MessageID>(MessageID.WindoTitleUseKeys), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 13))},
		{new ValueWrapper<MessageID>(MessageID.WindoTextUseKeys), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 12))},

		// Keys
		{new ValueWrapper<MessageID>(MessageID.Keys_Message), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 10))},
		{new ValueWrapper<MessageID>(MessageID.Keys_OpenDungeonButton), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 17))},
		{new ValueWrapper<MessageID>(MessageID.Keys_UnclearMessage), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 18))},
		{new ValueWrapper<MessageID>(MessageID.Keys_UnclearMapWild), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 19))},
		{new ValueWrapper<MessageID>(MessageID.Keys_GoForReward), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 21))},

		// RaidDifficultyType(RaidRoomType)
		{new ValueWrapper<MessageID>(MessageID.Difficulty_Normal), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 0))},
		{new ValueWrapper<MessageID>(MessageID.Difficulty_Hard), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 1))},
		{new ValueWrapper<MessageID>(MessageID.Difficulty_Epic), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 2))},
		{new ValueWrapper<MessageID>(MessageID.Difficulty_Hell), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 3))},

		// Result
		{new ValueWrapper<MessageID>(MessageID.Result_Timeup_Value), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 2))},
		{new ValueWrapper<MessageID>(MessageID.Result_BossHp_Percent), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 13))},
		{new ValueWrapper<MessageID>(MessageID.Result_TotalMember_Title), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 9))},
		{new ValueWrapper<MessageID>(MessageID.Result_TotalMember_Value), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 3))},
		{new ValueWrapper<MessageID>(MessageID.Result_LastHitPlayer), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 7))},
		{new ValueWrapper<MessageID>(MessageID.Result_ContributionPlayer), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 19))},
		{new ValueWrapper<MessageID>(MessageID.Result_GuildPoint), Tuple.Create(sheetSYSM, new MessageDataId(50, 0, 10))},
		{new ValueWrapper<MessageID>(MessageID.Result_TotalClearTime_Value), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 15))},
		{new ValueWrapper<MessageID>(MessageID.Result_ForceReturnTime_Value), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 17))},
		{new ValueWrapper<MessageID>(MessageID.Result_Success), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 23))},
		{new ValueWrapper<MessageID>(MessageID.Result_Creator), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 24))},
		{new ValueWrapper<MessageID>(MessageID.Result_Entrant), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 25))},
		{new ValueWrapper<MessageID>(MessageID.Result_LastHit), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 22))},
		{new ValueWrapper<MessageID>(MessageID.Result_Damage), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 21))},
		{new ValueWrapper<MessageID>(MessageID.Result_SelfDamage), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 27))},
		{new ValueWrapper<MessageID>(MessageID.Result_Contribution), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 20))},

		// Reward
		{new ValueWrapper<MessageID>(MessageID.Reward_Receive_Failed_OutSeason), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 111))},

		// NaviMessage
		{new ValueWrapper<MessageID>(MessageID.UseRPWindow_Title), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 38))},
		{new ValueWrapper<MessageID>(MessageID.UseRPWindow_Caption_Rematch), Tuple.Create(sheetRAID, new MessageDataId(1, 4, 10))},
		{new ValueWrapper<MessageID>(MessageID.UseRPWindow_NowRP), Tuple.Create(sheetRAID, new MessageDataId(1, 1, 40))},

		// ViewCharacter
		{new ValueWrapper<MessageID>(MessageID.Level), Tuple.Create(sheetGILD, new MessageDataId(1, 12, 10))},

		{new ValueWrapper<MessageID>(MessageID.NONE), Tuple.Create(sheetRAID, new MessageDataId(0, 0, 0))},

		// Revivail Window
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_LimitTimeMessage), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 2))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_Title), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 1))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_GoTownButton), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 6))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_GoRevivalButton), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 5))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_GoPurchaseButton), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 13))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_UseRevivalTicket), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 3))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_HaveRevivalTicket), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 4))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_UseVLPoint), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 7))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_HaveVLPoint), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 8))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_PurchaseVLPointMessage), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 11))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_SecondsAgoWindowTitle), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 1))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_SecondsAgoWindowMessage), Tuple.Create(sheetRAID, new MessageDataId(1, 3, 12))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailFailed), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 500))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailRetry), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 501))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailTicketShortage), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 502))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailAccountPointShortage), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 503))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailDoneTutorial), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 504))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_RevivailInvalidKind), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 505))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_TimeOutMessage), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 700))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_TimeOutRetryButton), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 701))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_TimeOutGoTitleButton), Tuple.Create(sheetWNDW, new MessageDataId(3, 1, 702))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_TimeOutTitle), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 2))},
		{new ValueWrapper<MessageID>(MessageID.RevivailWindow_GetSessionRetry), Tuple.Create(sheetSYSM, new MessageDataId(5, 1, 16))},

		// レイド
		{new ValueWrapper<MessageID>(MessageID.Raid_Access_OutSeason), Tuple.Create(sheetRAID, new MessageDataId(1, 0, 13))},
	};

	/// <summary>
	/// The key is wrapped and looked up, and the stored pair goes unchanged to GetString. For
	/// example, ErrorWindowTitle gives (RAID, (1, 1, 15)), and that tuple is what the loader
	/// receives. A key with no table entry throws KeyNotFoundException before the loader is
	/// reached.
	/// </summary>
	public static string GetMessage(MessageID kind)
	{
		// The sheet and id pair is passed as one Tuple, so whatever the loader does with a missing
		// sheet or id is up to GetString, not this method.
		return MessageDataLoader.Instance.GetString(messageIds[new ValueWrapper<MessageID>(kind)]);
	}

	/// <summary>
	/// Turns an e_RaidDifficulty into display text by choosing one of the four Difficulty keys. The
	/// matching texts are RAID (1, 0, 0) through (1, 0, 3), in NORMAL, HARD, EPIC, HELL order.
	/// </summary>
	public static string GetRaidDifficulty(e_RaidDifficulty difficulty)
	{
		// Each case returns at once, so control reaches the fallback only when no case matches.
		switch (difficulty) {
		case e_RaidDifficulty.NORMAL:
			return GetMessage(MessageID.Difficulty_Normal);
		case e_RaidDifficulty.HARD:
			return GetMessage(MessageID.Difficulty_Hard);
		case e_RaidDifficulty.EPIC:
			return GetMessage(MessageID.Difficulty_Epic);
		case e_RaidDifficulty.HELL:
			return GetMessage(MessageID.Difficulty_Hell);
		}
		// Used for any other value, including integers cast to e_RaidDifficulty that have no named
		// member. It returns whatever text the loader gives for the NONE entry, RAID (0, 0, 0),
		// instead of throwing.
		return GetMessage(MessageID.NONE);
	}
}
}
