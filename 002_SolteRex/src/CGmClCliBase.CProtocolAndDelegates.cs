
/*
 * Defines, within one part of the partial client class CGmClCliBase (derived from CTcpClientMgr),
 * the shapes used for handling received messages: a protected holder class that pairs an integer
 * protocol type with a receive handler and a name, and a long run of public delegate types, one
 * per message type. The holder's handler signature receives the client instance and an IDecoded
 * value and returns an int. Each DelegateType delegate instead receives a single argument of the
 * like-named type and returns nothing. Nothing here registers, stores or calls a handler, so the
 * code runs no logic and keeps no state.
 */
namespace SolteRex
{
    /// <summary>
    /// クライアントのゲームサーバーとの通信.
    /// </summary>
    public partial class CGmClCliBase : CTcpClientMgr
    {
        /// <summary>
        /// As a protected nested class, CProtocol is visible only inside CGmClCliBase and classes
        /// derived from it, so outside code can neither build nor read these entries. It has no
        /// behaviour of its own: an instance only holds the three values given to its constructor.
        /// </summary>
        protected class CProtocol
        {
            /// <summary>
            /// The client arrives as the explicit self argument, so a handler of this type need not
            /// be bound to any one CGmClCliBase instance: a static method or a lambda that captures
            /// nothing fits, and one CProtocol built from it can be used with any client. The int
            /// goes back to whoever invokes recv, and its meaning is not set here. If several
            /// methods are combined into one recv, only the last one's return value reaches the
            /// caller.
            /// </summary>
            public delegate int protocolRecv( CGmClCliBase self, IDecoded v );

            /// <summary>
            /// A plain public field, not readonly, so any code that can see a CProtocol may change
            /// it after construction. Values are stored as given, so two entries may carry the same
            /// number.
            /// </summary>
            public int type;
            /// <summary>
            /// Holds the handler. The constructor accepts null here, and invoking a null recv
            /// throws NullReferenceException, so a caller either knows it was set or checks it
            /// before the call.
            /// </summary>
            public protocolRecv recv;
            /// <summary>
            /// This text is only stored. Nothing links it to the type number, so the two can
            /// disagree.
            /// </summary>
            public string name;
            /// <summary>
            /// Copies the three arguments straight into the fields without validation, so a zero or
            /// negative type, a null recv, and a null or empty name are all kept as given. For
            /// example, new CProtocol(5, h, "x") yields type 5, recv h and name "x".
            /// </summary>
            public CProtocol( int type, protocolRecv recv, string name )
            {
                // The this. qualifier is required because the parameters share the field names.
                // Writing type = type would assign the parameter to itself and leave the field at
                // its default of 0, and recv and name at null.
                this.type = type;
                this.recv = recv;
                this.name = name;
            }
        }

        /// <summary>
        /// Each delegate below is named DelegateType followed by the name of its parameter's type,
        /// so DelegateTypeGmClItemChatResult takes a GmClItemChatResult. The three GmCl-prefixed
        /// delegates come first, and the Gmsv-prefixed ones follow. Unlike CProtocol.protocolRecv,
        /// these return void and get no client instance.
        /// </summary>
        public delegate void DelegateTypeGmClItemChatResult( GmClItemChatResult param );
        public delegate void DelegateTypeGmClPlayerChatResult( GmClPlayerChatResult param );
        public delegate void DelegateTypeGmClSystemChatResult( GmClSystemChatResult param );
        /// <summary>
        /// These delegates are public and nested, so code outside the class names them with the
        /// class as qualifier, as in CGmClCliBase.DelegateTypeGmsvAbandonQuestReply. Declaring one
        /// only defines a type: it adds no field, event or per-instance storage to CGmClCliBase.
        /// </summary>
        public delegate void DelegateTypeGmsvAbandonQuestReply( GmsvAbandonQuestReply param );
        public delegate void DelegateTypeGmsvAcceptInvitationResult( GmsvAcceptInvitationResult param );
        /// <summary>
        /// The list runs in ordinal, case-sensitive order of the type names, where every uppercase
        /// letter sorts before every lowercase one. GmsvAcceptQuestReply therefore precedes
        /// GmsvAcceptableQuestList, because Q (0x51) is below a (0x61). A new delegate placed by
        /// the same rule lands next to its neighbours by name.
        /// </summary>
        public delegate void DelegateTypeGmsvAcceptQuestReply( GmsvAcceptQuestReply param );
        public delegate void DelegateTypeGmsvAcceptableQuestListForCache( GmsvAcceptableQuestListForCache param );
        public delegate void DelegateTypeGmsvAcceptableQuestListReply( GmsvAcceptableQuestListReply param );
        public delegate void DelegateTypeGmsvAcceptedQuest( GmsvAcceptedQuest param );
        public delegate void DelegateTypeGmsvAcceptedQuestForCache( GmsvAcceptedQuestForCache param );
        public delegate void DelegateTypeGmsvAcceptedQuestList( GmsvAcceptedQuestList param );
        public delegate void DelegateTypeGmsvAcceptedQuestListForCache( GmsvAcceptedQuestListForCache param );
        public delegate void DelegateTypeGmsvAccountFlagForReview( GmsvAccountFlagForReview param );
        public delegate void DelegateTypeGmsvAccountLoginOK( GmsvAccountLoginOK param );
        public delegate void DelegateTypeGmsvActionHistoryListResult( GmsvActionHistoryListResult param );
        /// <summary>
        /// Delegates are multicast: combining handlers with += builds an invocation list, and
        /// adding the same method twice makes it run twice per call. Removing with -= takes out
        /// only the last matching occurrence, so one -= after two += leaves one copy in place.
        /// </summary>
        public delegate void DelegateTypeGmsvAddAbnormalState( GmsvAddAbnormalState param );
        public delegate void DelegateTypeGmsvAddExp( GmsvAddExp param );
        public delegate void DelegateTypeGmsvAddExpTimeByFirstLoginResult( GmsvAddExpTimeByFirstLoginResult param );
        public delegate void DelegateTypeGmsvAnarchyEnd( GmsvAnarchyEnd param );
        public delegate void DelegateTypeGmsvAnarchyStart( GmsvAnarchyStart param );
        public delegate void DelegateTypeGmsvAnnouncementSchedule( GmsvAnnouncementSchedule param );
        public delegate void DelegateTypeGmsvApplyAssentResult( GmsvApplyAssentResult param );
        public delegate void DelegateTypeGmsvApplyGuildResult( GmsvApplyGuildResult param );
        public delegate void DelegateTypeGmsvApplyListResult( GmsvApplyListResult param );
        public delegate void DelegateTypeGmsvApplyRejectResult( GmsvApplyRejectResult param );
        public delegate void DelegateTypeGmsvAppointmentTimeNotify( GmsvAppointmentTimeNotify param );
        public delegate void DelegateTypeGmsvAssignSkillSlotResult( GmsvAssignSkillSlotResult param );
        public delegate void DelegateTypeGmsvAttachGemResult( GmsvAttachGemResult param );
        public delegate void DelegateTypeGmsvAutoAcceptedQuest( GmsvAutoAcceptedQuest param );
        public delegate void DelegateTypeGmsvAutoAcceptedQuests( GmsvAutoAcceptedQuests param );
        /// <summary>
        /// A variable of any of these delegate types is null until a handler is added. Invoking it
        /// while null throws NullReferenceException, whereas the ?.Invoke form skips the call.
        /// Removing the last handler with -= also sets the variable back to null.
        /// </summary>
        public delegate void DelegateTypeGmsvAverageRankOfParty( GmsvAverageRankOfParty param );
        public delegate void DelegateTypeGmsvBanishGuildMemberResult( GmsvBanishGuildMemberResult param );
        public delegate void DelegateTypeGmsvBasicCharStatusChanged( GmsvBasicCharStatusChanged param );
        public delegate void DelegateTypeGmsvBattlePowerResult( GmsvBattlePowerResult param );
        public delegate void DelegateTypeGmsvBattleUIValue( GmsvBattleUIValue param );
        public delegate void DelegateTypeGmsvBeginCharacterCreate( GmsvBeginCharacterCreate param );
        public delegate void DelegateTypeGmsvBonusListResult( GmsvBonusListResult param );
        public delegate void DelegateTypeGmsvBreakUpParty( GmsvBreakUpParty param );
        public delegate void DelegateTypeGmsvCalculateTreasureBoxPriceResult( GmsvCalculateTreasureBoxPriceResult param );
        public delegate void DelegateTypeGmsvCancelApplyGuildResult( GmsvCancelApplyGuildResult param );
        public delegate void DelegateTypeGmsvCancelMissile( GmsvCancelMissile param );
        public delegate void DelegateTypeGmsvChangeGuildIntroductionResult( GmsvChangeGuildIntroductionResult param );
        public delegate void DelegateTypeGmsvChangeGuildMasterResult( GmsvChangeGuildMasterResult param );
        public delegate void DelegateTypeGmsvChangeGuildNameResult( GmsvChangeGuildNameResult param );
        public delegate void DelegateTypeGmsvChangeItemLockStateResult( GmsvChangeItemLockStateResult param );
        /// <summary>
        /// When a combined delegate runs, its handlers are called one after another in the order
        /// they were added. If one throws, the exception reaches the caller and the handlers after
        /// it are not called.
        /// </summary>
        public delegate void DelegateTypeGmsvCharCreateRep( GmsvCharCreateRep param );
        public delegate void DelegateTypeGmsvCharDeleteRep( GmsvCharDeleteRep param );
        public delegate void DelegateTypeGmsvCharEjected( GmsvCharEjected param );
        public delegate void DelegateTypeGmsvCharGroupChanged( GmsvCharGroupChanged param );
        public delegate void DelegateTypeGmsvCharLoginRep( GmsvCharLoginRep param );
        public delegate void DelegateTypeGmsvCharLogoutRep( GmsvCharLogoutRep param );
        public delegate void DelegateTypeGmsvCharacterStorageEquipments( GmsvCharacterStorageEquipments param );
        public delegate void DelegateTypeGmsvChaseWarpState( GmsvChaseWarpState param );
        public delegate void DelegateTypeGmsvChatBlockRequestResult( GmsvChatBlockRequestResult param );
        public delegate void DelegateTypeGmsvChatBlockedUserListRequestResult( GmsvChatBlockedUserListRequestResult param );
        public delegate void DelegateTypeGmsvCheckBirthdayRequestResult( GmsvCheckBirthdayRequestResult param );
        public delegate void DelegateTypeGmsvCheckCharCreateRep( GmsvCheckCharCreateRep param );
        public delegate void DelegateTypeGmsvCheckCharacterName( GmsvCheckCharacterName param );
        public delegate void DelegateTypeGmsvCheckHasAnyUnreadMailsResult( GmsvCheckHasAnyUnreadMailsResult param );
        public delegate void DelegateTypeGmsvCheckInvitationCodeResult( GmsvCheckInvitationCodeResult param );
        /// <summary>
        /// Delegate instances are immutable: += and -= produce a new instance rather than changing
        /// the old one. Copying the variable into a local before testing and invoking it keeps the
        /// test and the call on the same list, even if another thread reassigns the variable in
        /// between.
        /// </summary>
        public delegate void DelegateTypeGmsvCheckTemporaryTreasureStorageResult( GmsvCheckTemporaryTreasureStorageResult param );
        public delegate void DelegateTypeGmsvClearableQuestNotify( GmsvClearableQuestNotify param );
        public delegate void DelegateTypeGmsvClearedQuestConditionalNotify( GmsvClearedQuestConditionalNotify param );
        public delegate void DelegateTypeGmsvCoinNumResult( GmsvCoinNumResult param );
        public delegate void DelegateTypeGmsvCoinShopListResult( GmsvCoinShopListResult param );
        public delegate void DelegateTypeGmsvCompleteDungeon( GmsvCompleteDungeon param );
        public delegate void DelegateTypeGmsvCompleteSyncSlotNo( GmsvCompleteSyncSlotNo param );
        public delegate void DelegateTypeGmsvCompleteSyncStorageEquipments( GmsvCompleteSyncStorageEquipments param );
        public delegate void DelegateTypeGmsvConfirmDestinationAtGuildLobby( GmsvConfirmDestinationAtGuildLobby param );
        public delegate void DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP( GmsvConfirmDestinationAtGuildLobbyPvP param );
        public delegate void DelegateTypeGmsvConfirmUseAPPotion( GmsvConfirmUseAPPotion param );
        public delegate void DelegateTypeGmsvConfirmWarpToAreaMap( GmsvConfirmWarpToAreaMap param );
        public delegate void DelegateTypeGmsvConfirmWarpToDungeonLobby( GmsvConfirmWarpToDungeonLobby param );
        public delegate void DelegateTypeGmsvConfirmationToChatBlockResult( GmsvConfirmationToChatBlockResult param );
        public delegate void DelegateTypeGmsvConfirmationToEntryRaidBattle( GmsvConfirmationToEntryRaidBattle param );
        /// <summary>
        /// Every delegate here has a different parameter type, so a handler written for one cannot
        /// be attached to another. A single method name can still serve several of them through
        /// overloads, with the compiler choosing the overload whose parameter type matches the
        /// delegate.
        /// </summary>
        public delegate void DelegateTypeGmsvConfirmationToPayForRaidPoint( GmsvConfirmationToPayForRaidPoint param );
        public delegate void DelegateTypeGmsvConfirmationToReEntryRaidBattle( GmsvConfirmationToReEntryRaidBattle param );
        public delegate void DelegateTypeGmsvConfirmationToUseRPPotion( GmsvConfirmationToUseRPPotion param );
        public delegate void DelegateTypeGmsvContinueLoginOK( GmsvContinueLoginOK param );
        public delegate void DelegateTypeGmsvCorrectFixedPhraseResult( GmsvCorrectFixedPhraseResult param );
        public delegate void DelegateTypeGmsvCounterSkill( GmsvCounterSkill param );
        public delegate void DelegateTypeGmsvCurrentDungeonRoomPassNumber( GmsvCurrentDungeonRoomPassNumber param );
        public delegate void DelegateTypeGmsvCurrentGuildRankings( GmsvCurrentGuildRankings param );
        public delegate void DelegateTypeGmsvDamage( GmsvDamage param );
        public delegate void DelegateTypeGmsvDeclineFriendRequestResult( GmsvDeclineFriendRequestResult param );
        public delegate void DelegateTypeGmsvDeleteMailResult( GmsvDeleteMailResult param );
        public delegate void DelegateTypeGmsvDetachGemResult( GmsvDetachGemResult param );
        public delegate void DelegateTypeGmsvDisableToControllForTeleport( GmsvDisableToControllForTeleport param );
        public delegate void DelegateTypeGmsvDisappear( GmsvDisappear param );
        public delegate void DelegateTypeGmsvDropItem( GmsvDropItem param );
        /// <summary>
        /// A lambda attached to one of these delegates takes its parameter type from the delegate.
        /// So p =&gt; ... assigned to a DelegateTypeGmsvDropItem variable sees p as GmsvDropItem
        /// without spelling out the type.
        /// </summary>
        public delegate void DelegateTypeGmsvDropItemDelete( GmsvDropItemDelete param );
        public delegate void DelegateTypeGmsvDroppedTreasureBoxEffect( GmsvDroppedTreasureBoxEffect param );
        public delegate void DelegateTypeGmsvEnableToControllForTeleport( GmsvEnableToControllForTeleport param );
        public delegate void DelegateTypeGmsvEnabledToInputSerialCode( GmsvEnabledToInputSerialCode param );
        public delegate void DelegateTypeGmsvEntryPlayerMessage( GmsvEntryPlayerMessage param );
        public delegate void DelegateTypeGmsvEntryableRaidBattleListForNoRandom( GmsvEntryableRaidBattleListForNoRandom param );
        public delegate void DelegateTypeGmsvEntryableRaidBattleListForRandom( GmsvEntryableRaidBattleListForRandom param );
        public delegate void DelegateTypeGmsvEntryingRaidBattleFailureForWarp( GmsvEntryingRaidBattleFailureForWarp param );
        public delegate void DelegateTypeGmsvEntryingRaidBattleResult( GmsvEntryingRaidBattleResult param );
        public delegate void DelegateTypeGmsvEquipCostNotify( GmsvEquipCostNotify param );
        public delegate void DelegateTypeGmsvEquipmentDetailResult( GmsvEquipmentDetailResult param );
        public delegate void DelegateTypeGmsvExpandBagCapacityResult( GmsvExpandBagCapacityResult param );
        public delegate void DelegateTypeGmsvExpandStorageCapacityResult( GmsvExpandStorageCapacityResult param );
        public delegate void DelegateTypeGmsvFadeInByTeleportGrid( GmsvFadeInByTeleportGrid param );
        public delegate void DelegateTypeGmsvFadeOutByTeleportGrid( GmsvFadeOutByTeleportGrid param );
        /// <summary>
        /// Only the message object is passed, so any further context a handler needs, such as the
        /// client itself, has to be captured by its closure or held by its target object. That is
        /// the difference from CProtocol.protocolRecv, which gets the client as self.
        /// </summary>
        public delegate void DelegateTypeGmsvFailToEnterFloorAfterCleared( GmsvFailToEnterFloorAfterCleared param );
        public delegate void DelegateTypeGmsvFailToEnterToPvPLobby( GmsvFailToEnterToPvPLobby param );
        public delegate void DelegateTypeGmsvFailToLoadCharacterStorage( GmsvFailToLoadCharacterStorage param );
        public delegate void DelegateTypeGmsvFailedToJoinGuildForTutorial( GmsvFailedToJoinGuildForTutorial param );
        public delegate void DelegateTypeGmsvFixedCameraPoint( GmsvFixedCameraPoint param );
        public delegate void DelegateTypeGmsvFriendList( GmsvFriendList param );
        public delegate void DelegateTypeGmsvFriendRegistrationResult( GmsvFriendRegistrationResult param );
        public delegate void DelegateTypeGmsvFriendRequestList( GmsvFriendRequestList param );
        public delegate void DelegateTypeGmsvGachaDrawResult( GmsvGachaDrawResult param );
        public delegate void DelegateTypeGmsvGachaEquipmentDetailResult( GmsvGachaEquipmentDetailResult param );
        public delegate void DelegateTypeGmsvGachaList( GmsvGachaList param );
        public delegate void DelegateTypeGmsvGachaPaymentRecords( GmsvGachaPaymentRecords param );
        public delegate void DelegateTypeGmsvGachaTutorialDrawResult( GmsvGachaTutorialDrawResult param );
        public delegate void DelegateTypeGmsvGems( GmsvGems param );
        public delegate void DelegateTypeGmsvGetMailDetailResult( GmsvGetMailDetailResult param );
        /// <summary>
        /// An async lambda attached to one of these void-returning delegates becomes async void.
        /// The invoker continues as soon as the first await yields, and it cannot catch exceptions
        /// thrown after that point.
        /// </summary>
        public delegate void DelegateTypeGmsvGetMailListResult( GmsvGetMailListResult param );
        public delegate void DelegateTypeGmsvGetTreasureBoxInItem( GmsvGetTreasureBoxInItem param );
        public delegate void DelegateTypeGmsvGetTreasureEquipmentDetailResult( GmsvGetTreasureEquipmentDetailResult param );
        public delegate void DelegateTypeGmsvGotTreasureBoxBroadcast( GmsvGotTreasureBoxBroadcast param );
        public delegate void DelegateTypeGmsvGreetingPoint( GmsvGreetingPoint param );
        public delegate void DelegateTypeGmsvGreetsReply( GmsvGreetsReply param );
        public delegate void DelegateTypeGmsvGuildDataReFreshNotify( GmsvGuildDataReFreshNotify param );
        public delegate void DelegateTypeGmsvGuildDetailedInfoResultForMember( GmsvGuildDetailedInfoResultForMember param );
        public delegate void DelegateTypeGmsvGuildDetailedInfoResultForNonMember( GmsvGuildDetailedInfoResultForNonMember param );
        public delegate void DelegateTypeGmsvGuildInfoResult( GmsvGuildInfoResult param );
        public delegate void DelegateTypeGmsvGuildInvitationCancelResult( GmsvGuildInvitationCancelResult param );
        public delegate void DelegateTypeGmsvGuildInvitationListResult( GmsvGuildInvitationListResult param );
        public delegate void DelegateTypeGmsvGuildInvitationMessageListResult( GmsvGuildInvitationMessageListResult param );
        public delegate void DelegateTypeGmsvGuildInvitationResult( GmsvGuildInvitationResult param );
        public delegate void DelegateTypeGmsvGuildLobbiesInfoReply( GmsvGuildLobbiesInfoReply param );
        /// <summary>
        /// Because CGmClCliBase is partial, all of its parts compile into one type. Declaring a
        /// delegate with one of these names a second time anywhere in the class is a compile error,
        /// and so is any other member with the same name.
        /// </summary>
        public delegate void DelegateTypeGmsvGuildLobbyDestinationSelectResult( GmsvGuildLobbyDestinationSelectResult param );
        public delegate void DelegateTypeGmsvGuildLobbyEntryFailure( GmsvGuildLobbyEntryFailure param );
        public delegate void DelegateTypeGmsvGuildLobbyKicked( GmsvGuildLobbyKicked param );
        public delegate void DelegateTypeGmsvGuildMemberListResult( GmsvGuildMemberListResult param );
        public delegate void DelegateTypeGmsvGuildMemberLogin( GmsvGuildMemberLogin param );
        public delegate void DelegateTypeGmsvGuildMemberLogout( GmsvGuildMemberLogout param );
        public delegate void DelegateTypeGmsvGuildMessageBoardGuideNotification( GmsvGuildMessageBoardGuideNotification param );
        public delegate void DelegateTypeGmsvGuildNameUpdateRequest( GmsvGuildNameUpdateRequest param );
        public delegate void DelegateTypeGmsvGuildRankingGuideNotification( GmsvGuildRankingGuideNotification param );
        public delegate void DelegateTypeGmsvGuildRankingPoints( GmsvGuildRankingPoints param );
        public delegate void DelegateTypeGmsvGuildRankingPointsFromCharacterUID( GmsvGuildRankingPointsFromCharacterUID param );
        public delegate void DelegateTypeGmsvGuildRankingRankers( GmsvGuildRankingRankers param );
        public delegate void DelegateTypeGmsvGuildSettingJoinableSaveResult( GmsvGuildSettingJoinableSaveResult param );
        public delegate void DelegateTypeGmsvGuildSettingSearchFlagSaveResult( GmsvGuildSettingSearchFlagSaveResult param );
        public delegate void DelegateTypeGmsvGuildSettingTagResult( GmsvGuildSettingTagResult param );
        /// <summary>
        /// The compiler checks only the parameter type, not the delegate's name. If a message type
        /// is renamed, its delegate keeps the old name until it is renamed too, and the
        /// DelegateType-plus-type-name pattern then no longer holds for that entry.
        /// </summary>
        public delegate void DelegateTypeGmsvGuildSettingTagSaveResult( GmsvGuildSettingTagSaveResult param );
        public delegate void DelegateTypeGmsvHideRankIcon( GmsvHideRankIcon param );
        public delegate void DelegateTypeGmsvInputInvitationCodeResult( GmsvInputInvitationCodeResult param );
        public delegate void DelegateTypeGmsvInquireCostToExpandBagResult( GmsvInquireCostToExpandBagResult param );
        public delegate void DelegateTypeGmsvInquireCostToExpandStorageResult( GmsvInquireCostToExpandStorageResult param );
        public delegate void DelegateTypeGmsvInquireSalvageGemResult( GmsvInquireSalvageGemResult param );
        public delegate void DelegateTypeGmsvInquiryApplyResult( GmsvInquiryApplyResult param );
        public delegate void DelegateTypeGmsvInquiryInvitationResult( GmsvInquiryInvitationResult param );
        public delegate void DelegateTypeGmsvInquiryVariationResult( GmsvInquiryVariationResult param );
        public delegate void DelegateTypeGmsvInterserverWarp( GmsvInterserverWarp param );
        public delegate void DelegateTypeGmsvInvitationAssentResult( GmsvInvitationAssentResult param );
        public delegate void DelegateTypeGmsvInvitationRejectResult( GmsvInvitationRejectResult param );
        public delegate void DelegateTypeGmsvInvitationToMe( GmsvInvitationToMe param );
        public delegate void DelegateTypeGmsvIsGachaTutorialCheckResult( GmsvIsGachaTutorialCheckResult param );
        public delegate void DelegateTypeGmsvJoinableGuildList( GmsvJoinableGuildList param );
        /// <summary>
        /// A delegate bound to an instance method keeps its target object reachable for as long as
        /// the delegate itself is held. A handler left attached therefore keeps its owner from
        /// being garbage-collected.
        /// </summary>
        public delegate void DelegateTypeGmsvJustLookingDungeonResult( GmsvJustLookingDungeonResult param );
        public delegate void DelegateTypeGmsvKickedFromPartyLobby( GmsvKickedFromPartyLobby param );
        public delegate void DelegateTypeGmsvKickingOutOfLobbyByAutomation( GmsvKickingOutOfLobbyByAutomation param );
        public delegate void DelegateTypeGmsvKillSessionByOverridden( GmsvKillSessionByOverridden param );
        public delegate void DelegateTypeGmsvLearnSkillResult( GmsvLearnSkillResult param );
        public delegate void DelegateTypeGmsvLeaveGuildResult( GmsvLeaveGuildResult param );
        public delegate void DelegateTypeGmsvLeavePlayerMessage( GmsvLeavePlayerMessage param );
        public delegate void DelegateTypeGmsvLinkSkill( GmsvLinkSkill param );
        public delegate void DelegateTypeGmsvLobbyMemberStatus( GmsvLobbyMemberStatus param );
        public delegate void DelegateTypeGmsvLobbyPvPMatchTimeNotify( GmsvLobbyPvPMatchTimeNotify param );
        public delegate void DelegateTypeGmsvLobbyReadyRequestResult( GmsvLobbyReadyRequestResult param );
        public delegate void DelegateTypeGmsvLobbyStartFailure( GmsvLobbyStartFailure param );
        public delegate void DelegateTypeGmsvLoginFailed( GmsvLoginFailed param );
        public delegate void DelegateTypeGmsvLvUp( GmsvLvUp param );
        public delegate void DelegateTypeGmsvMessage( GmsvMessage param );
        /// <summary>
        /// -= matches handlers by target and method. A lambda written out a second time is a
        /// different method, so -= with a new copy of the same lambda text removes nothing. Keeping
        /// the original instance in a variable is what allows it to be removed.
        /// </summary>
        public delegate void DelegateTypeGmsvMissionStart( GmsvMissionStart param );
        public delegate void DelegateTypeGmsvModifyEquipmentsInInventory( GmsvModifyEquipmentsInInventory param );
        public delegate void DelegateTypeGmsvMove( GmsvMove param );
        public delegate void DelegateTypeGmsvMoveChannelChatRoomResult( GmsvMoveChannelChatRoomResult param );
        public delegate void DelegateTypeGmsvMoveLock( GmsvMoveLock param );
        public delegate void DelegateTypeGmsvMyApplyInfoResult( GmsvMyApplyInfoResult param );
        public delegate void DelegateTypeGmsvNewIconOfRaidMenu( GmsvNewIconOfRaidMenu param );
        public delegate void DelegateTypeGmsvNotEnoughStamina( GmsvNotEnoughStamina param );
        public delegate void DelegateTypeGmsvNoticeTicket( GmsvNoticeTicket param );
        public delegate void DelegateTypeGmsvNotifyDyingDemonLordHuman( GmsvNotifyDyingDemonLordHuman param );
        public delegate void DelegateTypeGmsvNotifyRaidFinalResultError( GmsvNotifyRaidFinalResultError param );
        public delegate void DelegateTypeGmsvNotifyResult( GmsvNotifyResult param );
        public delegate void DelegateTypeGmsvNpcAppear( GmsvNpcAppear param );
        public delegate void DelegateTypeGmsvNpcHateChanged( GmsvNpcHateChanged param );
        public delegate void DelegateTypeGmsvNpcStatusChanged( GmsvNpcStatusChanged param );
        /// <summary>
        /// Invoking one of these delegates runs its handlers synchronously on the caller's thread.
        /// Nothing in these declarations moves a call elsewhere, so a handler that touches
        /// thread-bound state runs on whichever thread the invoker uses.
        /// </summary>
        public delegate void DelegateTypeGmsvOccur( GmsvOccur param );
        public delegate void DelegateTypeGmsvOpenInvitationCodeWindowResult( GmsvOpenInvitationCodeWindowResult param );
        public delegate void DelegateTypeGmsvOpenNewDungeonGuideResult( GmsvOpenNewDungeonGuideResult param );
        public delegate void DelegateTypeGmsvOpenResultWindowRequest( GmsvOpenResultWindowRequest param );
        public delegate void DelegateTypeGmsvOpenRevivalWindowOrAutoRevival( GmsvOpenRevivalWindowOrAutoRevival param );
        public delegate void DelegateTypeGmsvOpenWaveDungeonResurrectionWindow( GmsvOpenWaveDungeonResurrectionWindow param );
        public delegate void DelegateTypeGmsvOrderNavi( GmsvOrderNavi param );
        public delegate void DelegateTypeGmsvOverMaxStamina( GmsvOverMaxStamina param );
        public delegate void DelegateTypeGmsvPartyLobbyInfo( GmsvPartyLobbyInfo param );
        public delegate void DelegateTypeGmsvPastGuildRankings( GmsvPastGuildRankings param );
        public delegate void DelegateTypeGmsvPersonalGuildRankingRankers( GmsvPersonalGuildRankingRankers param );
        public delegate void DelegateTypeGmsvPersonalGuildRankings( GmsvPersonalGuildRankings param );
        public delegate void DelegateTypeGmsvPingResponse( GmsvPingResponse param );
        public delegate void DelegateTypeGmsvPlayerAppear( GmsvPlayerAppear param );
        public delegate void DelegateTypeGmsvPlayerFlagNotify( GmsvPlayerFlagNotify param );
        public delegate void DelegateTypeGmsvPlayerList( GmsvPlayerList param );
        public delegate void DelegateTypeGmsvPlayerMainEquipmentsChanged( GmsvPlayerMainEquipmentsChanged param );
        public delegate void DelegateTypeGmsvPlayerOnlineStateChanged( GmsvPlayerOnlineStateChanged param );
        public delegate void DelegateTypeGmsvPlayerStatusChanged( GmsvPlayerStatusChanged param );
        public delegate void DelegateTypeGmsvPlayerStyleChanged( GmsvPlayerStyleChanged param );
        /// <summary>
        /// A handler attached to one delegate receives only that delegate's parameter type. A
        /// handler on DelegateTypeGmsvPlayerStatusChanged never gets a GmsvPlayerStyleChanged, even
        /// though the two declarations sit side by side.
        /// </summary>
        public delegate void DelegateTypeGmsvPopAppearNpc( GmsvPopAppearNpc param );
        public delegate void DelegateTypeGmsvPossibleInvitedFriendsWithoutGuildMembers( GmsvPossibleInvitedFriendsWithoutGuildMembers param );
        public delegate void DelegateTypeGmsvPossibleInvitedGuildMembers( GmsvPossibleInvitedGuildMembers param );
        public delegate void DelegateTypeGmsvPreloadData( GmsvPreloadData param );
        public delegate void DelegateTypeGmsvPvPBeginGame( GmsvPvPBeginGame param );
        public delegate void DelegateTypeGmsvPvPConclusion( GmsvPvPConclusion param );
        public delegate void DelegateTypeGmsvPvPContestRankingRankers( GmsvPvPContestRankingRankers param );
        public delegate void DelegateTypeGmsvPvPCurrentContestPoint( GmsvPvPCurrentContestPoint param );
        public delegate void DelegateTypeGmsvPvPFloorInSession( GmsvPvPFloorInSession param );
        public delegate void DelegateTypeGmsvPvPMatchTimeNotifyForPartyLobby( GmsvPvPMatchTimeNotifyForPartyLobby param );
        public delegate void DelegateTypeGmsvPvPMatchingCancel( GmsvPvPMatchingCancel param );
        public delegate void DelegateTypeGmsvPvPMatchingStart( GmsvPvPMatchingStart param );
        public delegate void DelegateTypeGmsvPvPOpenRevivalWindow( GmsvPvPOpenRevivalWindow param );
        public delegate void DelegateTypeGmsvPvPRatingPoints( GmsvPvPRatingPoints param );
        public delegate void DelegateTypeGmsvPvPResponseRevival( GmsvPvPResponseRevival param );
        public delegate void DelegateTypeGmsvPvPSchedule( GmsvPvPSchedule param );
        public delegate void DelegateTypeGmsvPvPUpdateInfo( GmsvPvPUpdateInfo param );
        public delegate void DelegateTypeGmsvPvPWatchResult( GmsvPvPWatchResult param );
        public delegate void DelegateTypeGmsvPvPWatchWarpFailure( GmsvPvPWatchWarpFailure param );
        public delegate void DelegateTypeGmsvQuestClearFlagForCache( GmsvQuestClearFlagForCache param );
        public delegate void DelegateTypeGmsvQuestClearFlagNotify( GmsvQuestClearFlagNotify param );
        /// <summary>
        /// Here the ordinal order shows plainly: GmsvRPSelection sits before
        /// GmsvRaidAchievementRewards because uppercase P is below lowercase a. A case-insensitive
        /// sort would put the Raid entry first.
        /// </summary>
        public delegate void DelegateTypeGmsvRPSelection( GmsvRPSelection param );
        public delegate void DelegateTypeGmsvRaidAchievementRewards( GmsvRaidAchievementRewards param );
        public delegate void DelegateTypeGmsvRaidBattleRecords( GmsvRaidBattleRecords param );
        public delegate void DelegateTypeGmsvRaidDamageRankingCurrentRank( GmsvRaidDamageRankingCurrentRank param );
        public delegate void DelegateTypeGmsvRaidDamageReachedNotification( GmsvRaidDamageReachedNotification param );
        public delegate void DelegateTypeGmsvRaidFinalResult( GmsvRaidFinalResult param );
        public delegate void DelegateTypeGmsvRaidIconStatusNotify( GmsvRaidIconStatusNotify param );
        public delegate void DelegateTypeGmsvRaidInfoResult( GmsvRaidInfoResult param );
        public delegate void DelegateTypeGmsvRaidObtainDamageRewardNotification( GmsvRaidObtainDamageRewardNotification param );
        public delegate void DelegateTypeGmsvRaidOpenCheckResult( GmsvRaidOpenCheckResult param );
        public delegate void DelegateTypeGmsvRaidOpenRevivalWindow( GmsvRaidOpenRevivalWindow param );
        public delegate void DelegateTypeGmsvRaidPointNotify( GmsvRaidPointNotify param );
        public delegate void DelegateTypeGmsvRaidPointPaymentRequestReply( GmsvRaidPointPaymentRequestReply param );
        public delegate void DelegateTypeGmsvRaidReEntryResult( GmsvRaidReEntryResult param );
        public delegate void DelegateTypeGmsvRaidRewardResults( GmsvRaidRewardResults param );
        public delegate void DelegateTypeGmsvRaidSeasonResults( GmsvRaidSeasonResults param );
        public delegate void DelegateTypeGmsvRaidTimeoutResult( GmsvRaidTimeoutResult param );
        public delegate void DelegateTypeGmsvReceiveOneRaidRewardResult( GmsvReceiveOneRaidRewardResult param );
        public delegate void DelegateTypeGmsvReceiveQuestRewardReply( GmsvReceiveQuestRewardReply param );
        public delegate void DelegateTypeGmsvReceiveRaidAchievementRewardResult( GmsvReceiveRaidAchievementRewardResult param );
        public delegate void DelegateTypeGmsvReceiveRaidRewardResultForBattleRecord( GmsvReceiveRaidRewardResultForBattleRecord param );
        /// <summary>
        /// GmsvRecovery and GmsvRecvDebugCommand follow GmsvReceiveRaidRewardResultForBattleRecord
        /// by the same ordinal rule: after the shared prefix Rec, the letters e, o and v compare in
        /// that order.
        /// </summary>
        public delegate void DelegateTypeGmsvRecovery( GmsvRecovery param );
        public delegate void DelegateTypeGmsvRecvDebugCommand( GmsvRecvDebugCommand param );
        public delegate void DelegateTypeGmsvReferenceVLPointFailure( GmsvReferenceVLPointFailure param );
        public delegate void DelegateTypeGmsvReferenceVLPointReply( GmsvReferenceVLPointReply param );
        public delegate void DelegateTypeGmsvReflectionDamage( GmsvReflectionDamage param );
        public delegate void DelegateTypeGmsvRefreshRaidPointReply( GmsvRefreshRaidPointReply param );
        public delegate void DelegateTypeGmsvRegisterUserBirthdayError( GmsvRegisterUserBirthdayError param );
        public delegate void DelegateTypeGmsvRemoveAbnormalState( GmsvRemoveAbnormalState param );
        public delegate void DelegateTypeGmsvRemoveFriendRequestResult( GmsvRemoveFriendRequestResult param );
        public delegate void DelegateTypeGmsvReplyCreateDungeonRoom( GmsvReplyCreateDungeonRoom param );
        public delegate void DelegateTypeGmsvReplyDungeonRewardItemInfo( GmsvReplyDungeonRewardItemInfo param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomAutoSelectEntry( GmsvReplyDungeonRoomAutoSelectEntry param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomCount( GmsvReplyDungeonRoomCount param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomEntry( GmsvReplyDungeonRoomEntry param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomEntryCheck( GmsvReplyDungeonRoomEntryCheck param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomList( GmsvReplyDungeonRoomList param );
        public delegate void DelegateTypeGmsvReplyDungeonRoomPassNumber( GmsvReplyDungeonRoomPassNumber param );
        public delegate void DelegateTypeGmsvReplyEncounterData( GmsvReplyEncounterData param );
        /// <summary>
        /// GetInvocationList on a combined delegate returns its handlers as separate delegates in
        /// call order. A caller can then invoke each one in its own try block, so that one failing
        /// handler does not stop the rest.
        /// </summary>
        public delegate void DelegateTypeGmsvReplyEvoFusionExecute( GmsvReplyEvoFusionExecute param );
        public delegate void DelegateTypeGmsvReplyGreetData( GmsvReplyGreetData param );
        public delegate void DelegateTypeGmsvReplyGuildMessageBoardStories( GmsvReplyGuildMessageBoardStories param );
        public delegate void DelegateTypeGmsvReplyModifyGuildMessageBoardStoryResult( GmsvReplyModifyGuildMessageBoardStoryResult param );
        public delegate void DelegateTypeGmsvReplyMypageData( GmsvReplyMypageData param );
        /// <summary>
        /// GmsvReplyOtherPlayerDressingEquipment, GmsvReplyOtherPlayerEquipment and
        /// GmsvReplyOtherPlayerLearnedSkills are separate parameter types. Each therefore has its
        /// own delegate, and subscribing to one receives none of the others.
        /// </summary>
        public delegate void DelegateTypeGmsvReplyOtherPlayerDressingEquipment( GmsvReplyOtherPlayerDressingEquipment param );
        public delegate void DelegateTypeGmsvReplyOtherPlayerEquipment( GmsvReplyOtherPlayerEquipment param );
        /// <summary>
        /// As with every delegate here, the parameter is named param, which is the name a caller
        /// must use when passing it as a named argument, as in d(param: value).
        /// </summary>
        public delegate void DelegateTypeGmsvReplyOtherPlayerLearnedSkills( GmsvReplyOtherPlayerLearnedSkills param );
    }
}
