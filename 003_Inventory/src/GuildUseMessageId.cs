/*
 * Looks up the guild screens' display texts: the messageIds table ties each MessageID member to a
 * sheet name and a three-part MessageDataId, and GetMessage passes that pair to the shared
 * MessageDataLoader instance, which returns the string. Callers name a text by enum member, so the
 * table is the one place where a page title, tag, button caption or error text is bound to its
 * stored entry. A second GetMessage overload skips the table and parses an id string against the
 * GILD sheet. The table is filled by a field initializer when an instance is built, so it is ready
 * before either method runs. Several members share one id, so different names can return the same
 * text.
 */
using System;
using SolteRex;
using System.Collections.Generic;


/// <summary>
/// MessageDataからSheetNameを使用する関数へのゲットアクセサ
/// </summary>
public class GuildUseMessageId
{
    /// <summary>
    /// Keys for messageIds; a member's numeric value plays no part in the lookup, because each
    /// entry is keyed by the member itself. A member added here also needs a matching entry in
    /// messageIds, or GetMessage(MessageID) throws KeyNotFoundException for it.
    /// </summary>
    public enum MessageID
    {
        /// <summary>
        /// Page names map to GILD ids under (1,5,…), (1,6,…) and (1,7,…): GuildSetting (1,5,8),
        /// Search (1,5,0), ApplyList (1,5,16), InvitationList (1,6,5), InvitationMessageList
        /// (1,6,1), BonusList (1,7,1).
        /// </summary>
        PageNameGuildSetting,
        PageNameSearch,
        PageNamApplyList,
        PageNameInvitationList,
        PageNameInvitationMessageList,
        PageNameBonusList,

        /// <summary>
        /// Most tag texts sit at (1,5,50) to (1,5,54): Title 50, Pvp 51, Timing 52, Style 53, Age
        /// 54, so the enum order here does not follow the id order.
        /// </summary>
        TagTiming,
        TagStyle,
        TagPvp,
        TagAge,
        TagTitle,
        TagExpositionOff,
        TagExpositionGM,
        /// <summary>
        /// The one tag mapped outside the (1,5,…) group: it reads (1,12,24) from GILD.
        /// </summary>
        TagExpositionJoinableOff,
        TagSaveOk,
        TagDate,

        /// <summary>
        /// The On and Off notices are adjacent entries (1,5,19) and (1,5,20);
        /// ErrorSearchFlagSaveGuildMasterOnly follows at (1,5,21).
        /// </summary>
        ChangedSearchFlagToOn,
        ChangedSearchFlagToOff,

        /// <summary>
        /// IntroductionTitle reads (1,5,9). The three edit texts read (1,4,1112), (1,4,1113) and
        /// (1,4,1116).
        /// </summary>
        IntroductionTitle,
        IntroductionEditTitle,
        IntroductionEditMainText,
        IntroductionEditOkMessage,

        /// <summary>
        /// Button captions mix two groups: ButtonTrue, ButtonFalse, ButtonAffirmation,
        /// ButtonIntroductionEdit, ButtonSearch, ButtonApplyEntry, ButtonApplyCancel, ButtonMember,
        /// ButtonConfirm and ButtonCancel use ids starting (0,4,…), while SearchOn, SearchOff,
        /// TagSave, ApplyList and InvitationUpdate use ids starting with 1.
        /// </summary>
        ButtonTrue,
        ButtonFalse,
        /// <summary>
        /// Shares id (0,4,5) on GILD with InvitationCancelWindowTitle, so both return the same
        /// text.
        /// </summary>
        ButtonAffirmation,
        ButtonSearchOn,
        ButtonSearchOff,
        ButtonTagSave,
        ButtonIntroductionEdit,
        ButtonSearch,
        ButtonApplyEntry,
        ButtonApplyCancel,
        ButtonApplyList,
        /// <summary>
        /// Reads (1,1,3), next to TextAffirmation's (1,1,2) and TextDate's (1,1,0).
        /// </summary>
        ButtonInvitationUpdate,
        ButtonMember,
        ButtonConfirm,
        ButtonCancel,

        /// <summary>
        /// The only member looked up on the SYSM sheet, at (1,1,1); every other entry uses GILD.
        /// </summary>
        ErrorTitle,
        ErrorContainWhiteSpace,
        ErrorNGWord,
        ErrorNumberOnly,
        /// <summary>
        /// Maps to (1,4,8) on GILD. ErrorInvitationIsNotFound, ErrorInvitationNotYou and
        /// ErrorFirstGuild map to that same id, so these four error cases show one identical
        /// message.
        /// </summary>
        ErrorUnknown,
        /// <summary>
        /// CharacterLimit reads (1,4,7), but CharacterOverlap reads (1,4,1140) and NumberOnly
        /// (1,4,1171). Adjacent enum members do not imply adjacent ids.
        /// </summary>
        ErrorCharacterLimit,
        ErrorCharacterOverlap,
        /// <summary>
        /// Uses the same numbers (1,1,1) as ErrorTitle, but on GILD instead of SYSM, so the two
        /// resolve to separate entries.
        /// </summary>
        ErrorNotFoundGuild,
        /// <summary>
        /// The two guild-master-only errors read (1,5,15) and (1,5,21).
        /// </summary>
        ErrorTagSaveGuildMasterOnly,
        ErrorSearchFlagSaveGuildMasterOnly,

        /// <summary>
        /// Apply errors sit mostly in the (1,4,116x) range: MemberMax 1162, AlreadyApply 1163,
        /// NotAloneGuild 1164, NotApplyCancel 1167.
        /// </summary>
        ErrorApplyMemberMax,
        ErrorAlreadyApply,
        /// <summary>
        /// The one apply error outside that range: it reads (1,12,26), in the same (1,12,…) group
        /// as TagExpositionJoinableOff.
        /// </summary>
        ErrorMyGuildApply,
        ErrorNotApplyCancel,
        ErrorNotAloneGuild,

        /// <summary>
        /// Invitation errors mostly read (1,6,…): AlreadyGuildMember 50, MemberMax 53, Already 54,
        /// Oneself 59, CharacterDeleted 61, Running 62, MemberMaxNot 84, NotFind 87.
        /// </summary>
        ErrorInvitationAlreadyGuildMember,
        ErrorInvitationAlready,
        ErrorInvitationMemberMax,
        ErrorInvitationOneself,
        /// <summary>
        /// This member and ErrorInvitationNotYou both fall back to the shared (1,4,8) id used by
        /// ErrorUnknown.
        /// </summary>
        ErrorInvitationIsNotFound,
        ErrorInvitationNotYou,
        ErrorInvitationMemberMaxNot,
        ErrorInvitationNotFind,
        /// <summary>
        /// Running and CharacterDeleted appear in the opposite order in the table initializer.
        /// Order there does not matter, because each entry is keyed by its member.
        /// </summary>
        ErrorInvitationRunning,
        ErrorInvitationCharacterDeleted,
        /// <summary>
        /// Also maps to the shared (1,4,8) id, so it reads the same text as ErrorUnknown.
        /// </summary>
        ErrorFirstGuild,

        /// <summary>
        /// Labels for guild data fields: Date (1,1,0), GuildName (1,4,1001), Level (1,4,1),
        /// MemberNum (1,4,2), Master (1,4,3), DeleteInputGuildName (1,5,3).
        /// </summary>
        TextDate,
        TextGuildName,
        TextMaster,
        TextLevel,
        TextMemberNum,
        TextDeleteInputGuildName,
        /// <summary>
        /// Id (1,1,2) on GILD is shared by TextAffirmation, ApplyCancelWindowTitle and
        /// InvitationAssentWindowTitle.
        /// </summary>
        TextAffirmation,

        /// <summary>
        /// Reads (1,4,1004), two ids away from SearchNodata's (1,4,1006).
        /// </summary>
        TitleSearchResult,

        /// <summary>
        /// The entry dialog reads (1,4,1149), (1,4,1150) and (1,4,1151) for title, message and
        /// input, and (1,4,1153) for success.
        /// </summary>
        ApplyEntryWindowTitle,
        ApplyEntryWindowMessage,
        ApplyEntryWindowInput,
        ApplyEntrySuccess,
        /// <summary>
        /// Reuses the shared (1,1,2) id rather than an id of its own. The cancel message and
        /// success read (1,4,1147) and (1,4,1148).
        /// </summary>
        ApplyCancelWindowTitle,
        ApplyCancelWindowMessage,
        ApplyCancelSuccess,
        /// <summary>
        /// NoData reads (1,5,18), and ApplyListMax reads the preceding id (1,5,17).
        /// </summary>
        ApplyListNoData,
        ApplyListMax,

        /// <summary>
        /// InvitationAssentWindowTitle maps to (1,1,2), the TextAffirmation entry that the assent
        /// window shows as its title.
        /// </summary>
        InvitationWindowTitle,
        /// <summary>
        /// The invite dialog reads (1,6,51), (1,6,52) and (1,6,58) for title, message and input.
        /// InvitationSuccess reads (1,6,55).
        /// </summary>
        InvitationWindowMessage,
        InvitationWindowInput,
        InvitationAssentWindowTitle,
        /// <summary>
        /// The assent and reject texts fill (1,6,80) to (1,6,86): AssentMessage 80, Caution 81,
        /// CautionGuildMaser 82, RejectMessage 83, AssentSuccess 85, RejectSuccess 86.
        /// </summary>
        InvitationAssentWindowMessage,
        InvitationAssentWindowCautionMessage,
        InvitationAssentWindowCautionMessageGuildMaser,
        InvitationAssentWindowSuccess,
        InvitationRejectWindowMessage,
        InvitationRejectWindowSuccess,
        InvitationSuccess,
        /// <summary>
        /// The cancel dialog title reuses (0,4,5), the ButtonAffirmation caption. Its message and
        /// success read (1,4,1106) and (1,4,1107).
        /// </summary>
        InvitationCancelWindowTitle,
        InvitationCancelWindowMessage,
        InvitationCancelWindowSuccess,
        /// <summary>
        /// Reads (1,6,9) on GILD.
        /// </summary>
        InvitationListNoData,

        /// <summary>
        /// Bonus window texts take consecutive ids (1,7,2) through (1,7,8) in enum order: Message1
        /// to Message3, GuildLevel, OpenLevel, BunusLevel, Comment.
        /// </summary>
        BonusListWindowMessage1,
        BonusListWindowMessage2,
        BonusListWindowMessage3,
        BonusListWindowGuildLevel,
        BonusListWindowOpenLevel,
        BonusListWindowBunusLevel,
        BonusListWindowComment,
        /// <summary>
        /// Bonus item names step by 15 from (1,7,20): StaminaLevel 20, StaminaRestitutionSpeedUP
        /// 35, SynthesizeLevel 50, SynthesizeDiscount 65.
        /// </summary>
        BonusListItemStaminaLevel,
        BonusListItemStaminaRestitutionSpeedUP,
        BonusListItemSynthesizeLevel,
        BonusListItemSynthesizeDiscount,

        /// <summary>
        /// Reads (1,4,1006) on GILD.
        /// </summary>
        SearchNodata,
    }

    /// <summary>
    /// Each value pairs the sheet to read with the id inside it. Lookups build a new ValueWrapper
    /// each time, so finding an entry depends on how ValueWrapper compares two wrappers of the same
    /// member. readonly only stops the field being reassigned; the public dictionary's entries can
    /// still be changed by any holder of an instance. The collection initializer calls Add for each
    /// entry, which throws when the object is built if two keys compare equal.
    /// </summary>
    public readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds = new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>()
    {
        { new ValueWrapper<MessageID>(MessageID.PageNameGuildSetting)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 8)) },
        { new ValueWrapper<MessageID>(MessageID.PageNameSearch)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 0)) },
        { new ValueWrapper<MessageID>(MessageID.PageNamApplyList)               , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,16)) },
        { new ValueWrapper<MessageID>(MessageID.PageNameInvitationList)         , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 5)) },
        { new ValueWrapper<MessageID>(MessageID.PageNameInvitationMessageList)  , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 1)) },
        { new ValueWrapper<MessageID>(MessageID.PageNameBonusList)              , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1,7,1)) },

        { new ValueWrapper<MessageID>(MessageID.TagTiming)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,52)) },
        { new ValueWrapper<MessageID>(MessageID.TagStyle)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,53)) },
        { new ValueWrapper<MessageID>(MessageID.TagPvp)  						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,51)) },
        { new ValueWrapper<MessageID>(MessageID.TagAge)  						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,54)) },
        { new ValueWrapper<MessageID>(MessageID.TagTitle)  						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,50)) },
        { new ValueWrapper<MessageID>(MessageID.TagExpositionOff)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 5)) },
        { new ValueWrapper<MessageID>(MessageID.TagExpositionGM)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 6)) },
        { new ValueWrapper<MessageID>(MessageID.TagExpositionJoinableOff)		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1,12,24)) },
        { new ValueWrapper<MessageID>(MessageID.TagSaveOk)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 7)) },
        { new ValueWrapper<MessageID>(MessageID.TagDate)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,12)) },

        { new ValueWrapper<MessageID>(MessageID.ChangedSearchFlagToOn)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,19)) },
        { new ValueWrapper<MessageID>(MessageID.ChangedSearchFlagToOff)		    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,20)) },

        { new ValueWrapper<MessageID>(MessageID.IntroductionTitle)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 9)) },
        { new ValueWrapper<MessageID>(MessageID.IntroductionEditTitle)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1112)) },
        { new ValueWrapper<MessageID>(MessageID.IntroductionEditMainText)		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1113)) },
        { new ValueWrapper<MessageID>(MessageID.IntroductionEditOkMessage)	    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1116)) },

        { new ValueWrapper<MessageID>(MessageID.ButtonTrue)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 1)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonFalse)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 2)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonAffirmation)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 5)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonSearchOn)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,10)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonSearchOff)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,11)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonTagSave)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,13)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonIntroductionEdit)    		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 7)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonSearch)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 6)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonApplyEntry)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4,11)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonApplyCancel)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4,12)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonApplyList)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 2)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonInvitationUpdate)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 3)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonMember)			        , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 8)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonConfirm)			        , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 3)) },
        { new ValueWrapper<MessageID>(MessageID.ButtonCancel)			        , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 9)) },

		{ new ValueWrapper<MessageID>(MessageID.ErrorTitle)						, Tuple.Create(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 1)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorContainWhiteSpace)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,10)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorNGWord)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 6)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorCharacterOverlap)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 1140)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorCharacterLimit)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 7)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorNumberOnly)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1171)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorUnknown)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 8)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorNotFoundGuild)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 1)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorTagSaveGuildMasterOnly)	, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,15)) },
		{ new ValueWrapper<MessageID>(MessageID.ErrorSearchFlagSaveGuildMasterOnly),Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,21)) },

        { new ValueWrapper<MessageID>(MessageID.ErrorApplyMemberMax)            , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1162)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorAlreadyApply)              , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1163)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorMyGuildApply)              , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1,12,26)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorNotApplyCancel)            , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1167)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorNotAloneGuild)             , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1164)) },

        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationAlreadyGuildMember)    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,50)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationAlready)    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,54)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationMemberMax) , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,53)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationOneself)    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,59)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationIsNotFound) , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,8)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationNotYou)     , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,8)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationMemberMaxNot), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,84)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationNotFind)     , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,87)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationCharacterDeleted)     , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,61)) },
        { new ValueWrapper<MessageID>(MessageID.ErrorInvitationRunning)     , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6,62)) },

        { new ValueWrapper<MessageID>(MessageID.ErrorFirstGuild) , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1,4,8)) },

        { new ValueWrapper<MessageID>(MessageID.TextDate)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 0)) },
        { new ValueWrapper<MessageID>(MessageID.TextGuildName)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1001)) },
        { new ValueWrapper<MessageID>(MessageID.TextMaster)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 3)) },
        { new ValueWrapper<MessageID>(MessageID.TextLevel)						, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 1)) },
        { new ValueWrapper<MessageID>(MessageID.TextMemberNum)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 2)) },
        { new ValueWrapper<MessageID>(MessageID.TextDeleteInputGuildName)		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5, 3)) },
        { new ValueWrapper<MessageID>(MessageID.TextAffirmation)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 2)) },

        { new ValueWrapper<MessageID>(MessageID.TitleSearchResult)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1004)) },

        { new ValueWrapper<MessageID>(MessageID.ApplyEntryWindowTitle)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1149)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyEntryWindowMessage)		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1150)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyEntryWindowInput)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1151)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyEntrySuccess)			    , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1153)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyCancelWindowTitle)			, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 2)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyCancelWindowMessage)		, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1147)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyCancelSuccess)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1148)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyListNoData)				, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,18)) },
        { new ValueWrapper<MessageID>(MessageID.ApplyListMax)					, Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 5,17)) },

        { new ValueWrapper<MessageID>(MessageID.InvitationWindowTitle)	 		 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 51)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationWindowMessage)	 	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 52)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationWindowInput)	 		 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 58)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationSuccess)	 			 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 55)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationCancelWindowTitle)	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 5)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationCancelWindowMessage)	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1106)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationCancelWindowSuccess)	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1107)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationListNoData)			 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 9)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationAssentWindowTitle)	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 1, 2)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationAssentWindowMessage)	 , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 80)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationAssentWindowCautionMessage), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 81)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationAssentWindowCautionMessageGuildMaser), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 82)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationAssentWindowSuccess)   , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 85)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationRejectWindowMessage)   , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 83)) },
        { new ValueWrapper<MessageID>(MessageID.InvitationRejectWindowSuccess)   , Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 6, 86)) },

        { new ValueWrapper<MessageID>(MessageID.BonusListWindowMessage1), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7,2)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowMessage2), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 3)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowMessage3), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 4)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowGuildLevel), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 5)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowOpenLevel), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 6)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowBunusLevel), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 7)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListWindowComment), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 8)) },

        { new ValueWrapper<MessageID>(MessageID.BonusListItemStaminaLevel), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 20)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListItemStaminaRestitutionSpeedUP), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 35)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListItemSynthesizeLevel), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 50)) },
        { new ValueWrapper<MessageID>(MessageID.BonusListItemSynthesizeDiscount), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 7, 65)) },

        { new ValueWrapper<MessageID>(MessageID.SearchNodata), Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4,1006)) },
    };

    // 引数に指定されたIDで検索したメッセージの取得
    public string GetMessage(MessageID kind)
    {
        // Builds the key, fetches the (sheet, id) tuple and hands the whole tuple to the loader's
        // GetString overload. For example, ErrorTitle passes (SYSM, (1,1,1)). A member without an
        // entry makes the dictionary indexer throw KeyNotFoundException before the loader is
        // called.
        return MessageDataLoader.Instance.GetString(messageIds[new ValueWrapper<MessageID>(kind)]);
    }

    /// <summary>
    /// Lets a caller name an entry by id text instead of by enum member, which bypasses messageIds
    /// entirely.
    /// </summary>
    public string GetMessage(string messageid)
    {
        // Always reads the GILD sheet, so SYSM entries such as ErrorTitle's are not reachable
        // through this overload. The accepted text format and the handling of bad input are up to
        // MessageDataId.Parse.
        return MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, MessageDataId.Parse(messageid));
    }


}
