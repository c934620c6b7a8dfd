/*
 * Declares the callback signatures that the client class offers for server messages: one delegate
 * type per message type, each taking one argument of that type and returning nothing. Because they
 * are nested in CGmClCliBase, outside code names each one as CGmClCliBase.DelegateTypeX. Any
 * method, lambda or method group with the matching shape can be bound to one of them. The
 * declarations run in ordinal name order, which decides where a new one belongs.
 */
namespace SolteRex
{
    public partial class CGmClCliBase : CTcpClientMgr
    {
        /// <summary>
        /// Any void method taking one GmsvReplyOtherPlayerSubEquipment fits. A variable of this
        /// type can hold several handlers added with +=, and they run in the order they were added.
        /// An exception thrown by one handler skips the handlers after it.
        /// </summary>
        public delegate void DelegateTypeGmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment param);

        /// <summary>
        /// This sorts after DelegateTypeGmsvReplyOtherPlayerSubEquipment because, in ordinal order,
        /// a name that is a prefix of another comes first.
        /// </summary>
        public delegate void DelegateTypeGmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots param);

        public delegate void DelegateTypeGmsvReplyPostedGuildMessageBoardStoryResult(GmsvReplyPostedGuildMessageBoardStoryResult param);

        public delegate void DelegateTypeGmsvReplyReceiveFullPresentInPage(GmsvReplyReceiveFullPresentInPage param);

        /// <summary>
        /// The parameter name param matters only to callers that invoke with a named argument, as
        /// in handler(param: value), which breaks if it is renamed. Bound handlers may use any
        /// parameter name.
        /// </summary>
        public delegate void DelegateTypeGmsvReplyReceivePresent(GmsvReplyReceivePresent param);

        public delegate void DelegateTypeGmsvReplyRecentlyGreetedTargets(GmsvReplyRecentlyGreetedTargets param);

        public delegate void DelegateTypeGmsvReplyRemoveGuildMessageBoardStoryResult(GmsvReplyRemoveGuildMessageBoardStoryResult param);

        public delegate void DelegateTypeGmsvReplySyncEquippingItems(GmsvReplySyncEquippingItems param);

        public delegate void DelegateTypeGmsvReplySyncHavingItems(GmsvReplySyncHavingItems param);

        public delegate void DelegateTypeGmsvReplyUsePresentBox(GmsvReplyUsePresentBox param);

        /// <summary>
        /// Delegate types are nominal, so a handler held as this type reaches another delegate type
        /// only by wrapping its Invoke, for example new
        /// Action&lt;GmsvRequestOpenAreaMap&gt;(handler.Invoke).
        /// </summary>
        public delegate void DelegateTypeGmsvRequestOpenAreaMap(GmsvRequestOpenAreaMap param);

        public delegate void DelegateTypeGmsvResetChatBlockingRequestResult(GmsvResetChatBlockingRequestResult param);

        public delegate void DelegateTypeGmsvResponseChangeableHigherClasses(GmsvResponseChangeableHigherClasses param);

        public delegate void DelegateTypeGmsvResponseChangeableSameClasses(GmsvResponseChangeableSameClasses param);

        public delegate void DelegateTypeGmsvResponseChangingSameClass(GmsvResponseChangingSameClass param);

        public delegate void DelegateTypeGmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass param);

        public delegate void DelegateTypeGmsvResponseEquipItemResult(GmsvResponseEquipItemResult param);

        public delegate void DelegateTypeGmsvResponseRevival(GmsvResponseRevival param);

        public delegate void DelegateTypeGmsvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint param);

        public delegate void DelegateTypeGmsvResponseSameClassChangeByVLPoint(GmsvResponseSameClassChangeByVLPoint param);

        public delegate void DelegateTypeGmsvResponseSkillResetByVLPoint(GmsvResponseSkillResetByVLPoint param);

        /// <summary>
        /// This is separate from DelegateTypeGmsvWarp and DelegateTypeGmsvWarpCancelResult, and
        /// each takes its own message type. One handler method can serve several of them only if
        /// those types are classes sharing a base it accepts, which method-group parameter
        /// contravariance then allows.
        /// </summary>
        public delegate void DelegateTypeGmsvResponseToRequestWarp(GmsvResponseToRequestWarp param);

        public delegate void DelegateTypeGmsvResultAssentingApplicationAutomatically(GmsvResultAssentingApplicationAutomatically param);

        public delegate void DelegateTypeGmsvResultCheckNewPresent(GmsvResultCheckNewPresent param);

        /// <summary>
        /// With a void return, a handler cannot pass a value back through the invocation. When
        /// several are attached, invoking the variable runs them all and yields nothing.
        /// </summary>
        public delegate void DelegateTypeGmsvResultInfo(GmsvResultInfo param);

        public delegate void DelegateTypeGmsvResultOfCheckingToAllowCharDelete(GmsvResultOfCheckingToAllowCharDelete param);

        public delegate void DelegateTypeGmsvResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment param);

        public delegate void DelegateTypeGmsvResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment param);

        public delegate void DelegateTypeGmsvResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param);

        public delegate void DelegateTypeGmsvResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment param);

        public delegate void DelegateTypeGmsvResultToAuthenticateSerialCode(GmsvResultToAuthenticateSerialCode param);

        public delegate void DelegateTypeGmsvResultToCheckJoiningGuildTutorial(GmsvResultToCheckJoiningGuildTutorial param);

        public delegate void DelegateTypeGmsvResultToEquipDressing(GmsvResultToEquipDressing param);

        public delegate void DelegateTypeGmsvResultToInviteToParty(GmsvResultToInviteToParty param);

        public delegate void DelegateTypeGmsvResultToKickFromPartyLobby(GmsvResultToKickFromPartyLobby param);

        public delegate void DelegateTypeGmsvResultToReadyToStartFromPartyLobby(GmsvResultToReadyToStartFromPartyLobby param);

        public delegate void DelegateTypeGmsvResultToRemoveDressing(GmsvResultToRemoveDressing param);

        public delegate void DelegateTypeGmsvResultToSelectDestinationAtPartyLobby(GmsvResultToSelectDestinationAtPartyLobby param);

        public delegate void DelegateTypeGmsvResultToSelectNextDestinationOfParty(GmsvResultToSelectNextDestinationOfParty param);

        public delegate void DelegateTypeGmsvResultToStartFromPartyLobby(GmsvResultToStartFromPartyLobby param);

        /// <summary>
        /// This is not the same as DelegateTypeGmsvSyncDressingData further down. The two names
        /// differ only by the ResultTo prefix and take different message classes, so choose by the
        /// exact class being handled.
        /// </summary>
        public delegate void DelegateTypeGmsvResultToSyncDressingData(GmsvResultToSyncDressingData param);

        public delegate void DelegateTypeGmsvReturnToGuildTop(GmsvReturnToGuildTop param);

        public delegate void DelegateTypeGmsvReturnToTown(GmsvReturnToTown param);

        public delegate void DelegateTypeGmsvReturnToTownRequestResponse(GmsvReturnToTownRequestResponse param);

        public delegate void DelegateTypeGmsvReturnTownByCompulsionNotify(GmsvReturnTownByCompulsionNotify param);

        public delegate void DelegateTypeGmsvRunSynthesisRequestIsAborted(GmsvRunSynthesisRequestIsAborted param);

        public delegate void DelegateTypeGmsvRunSynthesisResult(GmsvRunSynthesisResult param);

        public delegate void DelegateTypeGmsvSalvageGemResult(GmsvSalvageGemResult param);

        public delegate void DelegateTypeGmsvSearchCharacterResult(GmsvSearchCharacterResult param);

        public delegate void DelegateTypeGmsvSearchGuildResult(GmsvSearchGuildResult param);

        public delegate void DelegateTypeGmsvSellInStorageItemsResult(GmsvSellInStorageItemsResult param);

        public delegate void DelegateTypeGmsvSellOrGetTreasureResult(GmsvSellOrGetTreasureResult param);

        public delegate void DelegateTypeGmsvSellTreasureBoxResult(GmsvSellTreasureBoxResult param);

        public delegate void DelegateTypeGmsvSendFriendRequestResult(GmsvSendFriendRequestResult param);

        public delegate void DelegateTypeGmsvServerClockResult(GmsvServerClockResult param);

        public delegate void DelegateTypeGmsvServerCommandListResult(GmsvServerCommandListResult param);

        public delegate void DelegateTypeGmsvSetCameraDistance(GmsvSetCameraDistance param);

        /// <summary>
        /// An async lambda bound here becomes an async void method. The invoker regains control at
        /// its first await and never observes exceptions thrown after that point.
        /// </summary>
        public delegate void DelegateTypeGmsvSetCoolTime(GmsvSetCoolTime param);

        public delegate void DelegateTypeGmsvSetSelfIntroductionTextReply(GmsvSetSelfIntroductionTextReply param);

        public delegate void DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange(GmsvShortOfStaminaWhenPartyLeaderChange param);

        public delegate void DelegateTypeGmsvShowDungeonWaveBanner(GmsvShowDungeonWaveBanner param);

        public delegate void DelegateTypeGmsvShowEffectAtSpecifiedTime(GmsvShowEffectAtSpecifiedTime param);

        public delegate void DelegateTypeGmsvShowLoginBonusCondition(GmsvShowLoginBonusCondition param);

        public delegate void DelegateTypeGmsvShowRaidDamageRankingResult(GmsvShowRaidDamageRankingResult param);

        public delegate void DelegateTypeGmsvShowRaidRankingListResult(GmsvShowRaidRankingListResult param);

        public delegate void DelegateTypeGmsvShowRaidRankingRanksResult(GmsvShowRaidRankingRanksResult param);

        public delegate void DelegateTypeGmsvShowWaveDungeonGameOverWindow(GmsvShowWaveDungeonGameOverWindow param);

        public delegate void DelegateTypeGmsvSkillResetPaymentRequestReply(GmsvSkillResetPaymentRequestReply param);

        public delegate void DelegateTypeGmsvSkillResetTicketResult(GmsvSkillResetTicketResult param);

        /// <summary>
        /// A variable of this type that was never assigned is null, and invoking it directly throws
        /// NullReferenceException. Writing ?.Invoke(param) skips the call instead.
        /// </summary>
        public delegate void DelegateTypeGmsvSomeoneDiedNotify(GmsvSomeoneDiedNotify param);

        public delegate void DelegateTypeGmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify param);

        public delegate void DelegateTypeGmsvStaminaNotify(GmsvStaminaNotify param);

        public delegate void DelegateTypeGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param);

        public delegate void DelegateTypeGmsvStaminaPaymentRequestReply(GmsvStaminaPaymentRequestReply param);

        public delegate void DelegateTypeGmsvStartCountdown(GmsvStartCountdown param);

        public delegate void DelegateTypeGmsvStartToMotion(GmsvStartToMotion param);

        public delegate void DelegateTypeGmsvStopRaidIconAnimationReply(GmsvStopRaidIconAnimationReply param);

        public delegate void DelegateTypeGmsvSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial param);

        public delegate void DelegateTypeGmsvSyncDressingData(GmsvSyncDressingData param);

        public delegate void DelegateTypeGmsvSyncDroppedTreasureBoxes(GmsvSyncDroppedTreasureBoxes param);

        public delegate void DelegateTypeGmsvSyncHavingTreasureBoxes(GmsvSyncHavingTreasureBoxes param);

        public delegate void DelegateTypeGmsvSyncRelations(GmsvSyncRelations param);

        public delegate void DelegateTypeGmsvSyncSubEquipments(GmsvSyncSubEquipments param);

        /// <summary>
        /// This follows DelegateTypeGmsvSyncSubEquipments because ordinal comparison ranks
        /// uppercase S (0x53) below lowercase h (0x68). A culture-aware sort would place it before
        /// that name.
        /// </summary>
        public delegate void DelegateTypeGmsvSynchronizeTickets(GmsvSynchronizeTickets param);

        public delegate void DelegateTypeGmsvTellClearedMissions(GmsvTellClearedMissions param);

        public delegate void DelegateTypeGmsvTellCompletedDungeons(GmsvTellCompletedDungeons param);

        public delegate void DelegateTypeGmsvTellCurrentSkillLearnStatus(GmsvTellCurrentSkillLearnStatus param);

        public delegate void DelegateTypeGmsvTellPossibleToChangeClass(GmsvTellPossibleToChangeClass param);

        public delegate void DelegateTypeGmsvTellPossibleToChangeToHigherClass(GmsvTellPossibleToChangeToHigherClass param);

        public delegate void DelegateTypeGmsvToBeFoundInvitationCodeResult(GmsvToBeFoundInvitationCodeResult param);

        public delegate void DelegateTypeGmsvToShowDungeonList(GmsvToShowDungeonList param);

        public delegate void DelegateTypeGmsvTradePrizeResult(GmsvTradePrizeResult param);

        public delegate void DelegateTypeGmsvTreasureBoxContentsResult(GmsvTreasureBoxContentsResult param);

        public delegate void DelegateTypeGmsvTryEquipBattlePowerResult(GmsvTryEquipBattlePowerResult param);

        public delegate void DelegateTypeGmsvUnlockedSlotList(GmsvUnlockedSlotList param);

        public delegate void DelegateTypeGmsvUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify param);

        public delegate void DelegateTypeGmsvUseRaidKeyResult(GmsvUseRaidKeyResult param);

        /// <summary>
        /// Removing a handler with -= matches on target and method and removes the last matching
        /// occurrence. A lambda written out a second time is a new instance and removes nothing, so
        /// keep the instance that was added.
        /// </summary>
        public delegate void DelegateTypeGmsvUseSkill(GmsvUseSkill param);

        public delegate void DelegateTypeGmsvUseSkillResult(GmsvUseSkillResult param);

        public delegate void DelegateTypeGmsvVariationNotice(GmsvVariationNotice param);

        public delegate void DelegateTypeGmsvVolatileCharStatusChanged(GmsvVolatileCharStatusChanged param);

        public delegate void DelegateTypeGmsvWaitByLeaderInDungeon(GmsvWaitByLeaderInDungeon param);

        public delegate void DelegateTypeGmsvWarp(GmsvWarp param);

        public delegate void DelegateTypeGmsvWarpCancelResult(GmsvWarpCancelResult param);

        public delegate void DelegateTypeGmsvWaveDungeonResurrectionResponse(GmsvWaveDungeonResurrectionResponse param);

        /// <summary>
        /// The lowercase p after Gmsv puts this name after every name with an uppercase letter in
        /// that position under ordinal order. That is why it closes the list rather than sitting
        /// where a capital P would go.
        /// </summary>
        public delegate void DelegateTypeGmsvpartyLobbyMemberStatus(GmsvpartyLobbyMemberStatus param);
    }
}
