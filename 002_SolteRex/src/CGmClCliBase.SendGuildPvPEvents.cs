/*
 * Sends client requests to the server, one public method per request type, each following the same
 * three steps: the typed request is converted by its matching Boxers.Box_ method, encoded to bytes
 * by MsgPackEncoder.Encode, and passed to SendRaw along with a fixed integer identifier. The
 * methods keep no state of their own and depend on no call order among themselves; anything about
 * the connection lives behind SendRaw. The requests cover guild membership, applications and
 * invitations, guild settings, rankings, a message board, tutorials, PvP, birthdays, battle power
 * and dungeons. Every method returns the constant 0.
 */
#pragma warning disable 618
#pragma warning disable 672
#pragma warning disable 108


namespace SolteRex {
    public partial class CGmClCliBase : CTcpClientMgr {
        /// <summary>
        /// Worked case: a GmsvGuildInfoRequest goes through Box_GmsvGuildInfoRequest, its encoded
        /// bytes land in buffer, and SendRaw receives identifier -764376181 together with those
        /// bytes; the caller then gets 0.
        /// </summary>
        public int sendGmsvGuildInfoRequest(GmsvGuildInfoRequest param) {
            // Boxing has to come before encoding because Encode is handed the boxed value, not the
            // typed request. The buffer is a local that is passed on at once and never stored, so
            // this class keeps no reference to it after the call.
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildInfoRequest(param) );
            // At the send step, the identifier is the only thing that tells this message apart
            // from the others in the file; the bytes alone do not. A new request method needs its
            // own Box_ converter and an identifier that no other method here uses, and the two
            // must always be changed together.
            SendRaw(-764376181, buffer);
            // The 0 is a constant, not a result taken from SendRaw, so a caller cannot tell from
            // it whether anything was sent.
            return 0;
        }

        /// <summary>
        /// Renaming and changing the introduction are two separate messages with different
        /// identifiers (-1260746385 and -1315048938), even though both edit guild text.
        /// </summary>
        public int sendGmsvChangeGuildNameRequest(GmsvChangeGuildNameRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvChangeGuildNameRequest(param) );
            SendRaw(-1260746385, buffer);
            return 0;
        }

        public int sendGmsvChangeGuildIntroductionRequest(GmsvChangeGuildIntroductionRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvChangeGuildIntroductionRequest(param) );
            SendRaw(-1315048938, buffer);
            return 0;
        }

        /// <summary>
        /// The search criteria travel entirely inside the boxed request; the method adds nothing to
        /// the payload but the identifier.
        /// </summary>
        public int sendGmsvSearchGuildRequest(GmsvSearchGuildRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvSearchGuildRequest(param) );
            SendRaw(-1193140013, buffer);
            return 0;
        }

        public int sendGmsvLeaveGuildRequest(GmsvLeaveGuildRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvLeaveGuildRequest(param) );
            SendRaw(-1049283929, buffer);
            return 0;
        }

        public int sendGmsvApplyGuildRequest(GmsvApplyGuildRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvApplyGuildRequest(param) );
            SendRaw(-1046736217, buffer);
            return 0;
        }

        /// <summary>
        /// There are two detailed-info messages: this one and the FromCharacterUID variant below.
        /// Each has its own request type, converter and identifier, so one cannot be sent in place
        /// of the other.
        /// </summary>
        public int sendGmsvGuildDetailedInfoRequest(GmsvGuildDetailedInfoRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildDetailedInfoRequest(param) );
            SendRaw(-830760786, buffer);
            return 0;
        }

        /// <summary>
        /// Identifier -1460176219 here against -830760786 for the plain detailed-info request.
        /// </summary>
        public int sendGmsvGuildDetailedInfoRequestFromCharacterUID(GmsvGuildDetailedInfoRequestFromCharacterUID param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildDetailedInfoRequestFromCharacterUID(param) );
            SendRaw(-1460176219, buffer);
            return 0;
        }

        public int sendGmsvGuildMemberListRequest(GmsvGuildMemberListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildMemberListRequest(param) );
            SendRaw(-1219868225, buffer);
            return 0;
        }

        /// <summary>
        /// The three Inquiry methods (apply, invitation, variation) use distinct identifiers
        /// -464372456, -543614683 and -893022510.
        /// </summary>
        public int sendGmsvInquiryApplyRequest(GmsvInquiryApplyRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvInquiryApplyRequest(param) );
            SendRaw(-464372456, buffer);
            return 0;
        }

        public int sendGmsvInquiryInvitationRequest(GmsvInquiryInvitationRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvInquiryInvitationRequest(param) );
            SendRaw(-543614683, buffer);
            return 0;
        }

        public int sendGmsvInquiryVariationRequest(GmsvInquiryVariationRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvInquiryVariationRequest(param) );
            SendRaw(-893022510, buffer);
            return 0;
        }

        public int sendGmsvApplyListRequest(GmsvApplyListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvApplyListRequest(param) );
            SendRaw(-739243125, buffer);
            return 0;
        }

        /// <summary>
        /// Assent and reject for applications form a pair with separate identifiers (-1045159725
        /// and -1103617837). Keeping them distinct is what keeps an acceptance from being sent as a
        /// rejection.
        /// </summary>
        public int sendGmsvApplyAssentRequest(GmsvApplyAssentRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvApplyAssentRequest(param) );
            SendRaw(-1045159725, buffer);
            return 0;
        }

        public int sendGmsvApplyRejectRequest(GmsvApplyRejectRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvApplyRejectRequest(param) );
            SendRaw(-1103617837, buffer);
            return 0;
        }

        public int sendGmsvMyApplyInfoRequest(GmsvMyApplyInfoRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvMyApplyInfoRequest(param) );
            SendRaw(-1133616941, buffer);
            return 0;
        }

        /// <summary>
        /// Cancelling one's own application is a message of its own, not a reject sent by the
        /// applicant.
        /// </summary>
        public int sendGmsvCancelApplyGuildRequest(GmsvCancelApplyGuildRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvCancelApplyGuildRequest(param) );
            SendRaw(-1194455433, buffer);
            return 0;
        }

        public int sendGmsvActionHistoryListRequest(GmsvActionHistoryListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvActionHistoryListRequest(param) );
            SendRaw(-518071955, buffer);
            return 0;
        }

        /// <summary>
        /// The name has no Request suffix, yet the message goes through exactly the same box,
        /// encode and send path.
        /// </summary>
        public int sendGmsvUpdateActionHistoryReadTime(GmsvUpdateActionHistoryReadTime param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvUpdateActionHistoryReadTime(param) );
            SendRaw(-638669098, buffer);
            return 0;
        }

        public int sendGmsvNotifyRequest(GmsvNotifyRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvNotifyRequest(param) );
            SendRaw(-582589100, buffer);
            return 0;
        }

        /// <summary>
        /// Changing the guild master and banishing a member (below) are separate messages. Their
        /// identifiers differ by only a few thousand (-1277175489 and -1274840849), so check the
        /// digits carefully when editing either one.
        /// </summary>
        public int sendGmsvChangeGuildMasterRequest(GmsvChangeGuildMasterRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvChangeGuildMasterRequest(param) );
            SendRaw(-1277175489, buffer);
            return 0;
        }

        public int sendGmsvAddExpTimeByFirstLoginRequest(GmsvAddExpTimeByFirstLoginRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvAddExpTimeByFirstLoginRequest(param) );
            SendRaw(-834105256, buffer);
            return 0;
        }

        public int sendGmsvRequestToGreetMembers(GmsvRequestToGreetMembers param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToGreetMembers(param) );
            SendRaw(-906640679, buffer);
            return 0;
        }

        public int sendGmsvBanishGuildMemberRequest(GmsvBanishGuildMemberRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvBanishGuildMemberRequest(param) );
            SendRaw(-1274840849, buffer);
            return 0;
        }

        /// <summary>
        /// The tag request and the tag save request further down have different identifiers
        /// (-736999086 and -735259590). Reading tags and saving them are therefore two distinct
        /// messages.
        /// </summary>
        public int sendGmsvGuildSettingTagRequest(GmsvGuildSettingTagRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildSettingTagRequest(param) );
            SendRaw(-736999086, buffer);
            return 0;
        }

        /// <summary>
        /// Each guild setting is saved by its own message: search flag, joinable and tag. Nothing
        /// here bundles them, so a caller that changes several settings sends several messages.
        /// </summary>
        public int sendGmsvGuildSettingSearchFlagSaveRequest(GmsvGuildSettingSearchFlagSaveRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildSettingSearchFlagSaveRequest(param) );
            SendRaw(-499619647, buffer);
            return 0;
        }

        public int sendGmsvGuildSettingJoinableSaveRequest(GmsvGuildSettingJoinableSaveRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildSettingJoinableSaveRequest(param) );
            SendRaw(-677740564, buffer);
            return 0;
        }

        public int sendGmsvGuildSettingTagSaveRequest(GmsvGuildSettingTagSaveRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildSettingTagSaveRequest(param) );
            SendRaw(-735259590, buffer);
            return 0;
        }

        /// <summary>
        /// The invitation family sends, lists, cancels and lists messages using four identifiers:
        /// -600684129, -598943697, -593378041 and -363182793.
        /// </summary>
        public int sendGmsvGuildInvitationRequest(GmsvGuildInvitationRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildInvitationRequest(param) );
            SendRaw(-600684129, buffer);
            return 0;
        }

        public int sendGmsvGuildInvitationListRequest(GmsvGuildInvitationListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildInvitationListRequest(param) );
            SendRaw(-598943697, buffer);
            return 0;
        }

        public int sendGmsvGuildInvitationCancelRequest(GmsvGuildInvitationCancelRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildInvitationCancelRequest(param) );
            SendRaw(-593378041, buffer);
            return 0;
        }

        public int sendGmsvGuildInvitationMessageListRequest(GmsvGuildInvitationMessageListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvGuildInvitationMessageListRequest(param) );
            SendRaw(-363182793, buffer);
            return 0;
        }

        /// <summary>
        /// Accepting and rejecting an invitation are separate from the application assent and
        /// reject above and do not share their identifiers.
        /// </summary>
        public int sendGmsvInvitationAssentRequest(GmsvInvitationAssentRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvInvitationAssentRequest(param) );
            SendRaw(-900329739, buffer);
            return 0;
        }

        public int sendGmsvInvitationRejectRequest(GmsvInvitationRejectRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvInvitationRejectRequest(param) );
            SendRaw(-992604480, buffer);
            return 0;
        }

        public int sendGmsvBonusListRequest(GmsvBonusListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvBonusListRequest(param) );
            SendRaw(-739513461, buffer);
            return 0;
        }

        /// <summary>
        /// The ranking methods from here down to the guide notification each have their own request
        /// type; current, personal and past rankings are not one message with a mode field at this
        /// layer.
        /// </summary>
        public int sendGmsvRequestCurrentGuildRankings(GmsvRequestCurrentGuildRankings param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestCurrentGuildRankings(param) );
            SendRaw(-727977462, buffer);
            return 0;
        }

        public int sendGmsvRequestPersonalGuildRankings(GmsvRequestPersonalGuildRankings param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPersonalGuildRankings(param) );
            SendRaw(-568131736, buffer);
            return 0;
        }

        public int sendGmsvRequestPastGuildRankings(GmsvRequestPastGuildRankings param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPastGuildRankings(param) );
            SendRaw(-1241790921, buffer);
            return 0;
        }

        public int sendGmsvRequestGuildRankingRankers(GmsvRequestGuildRankingRankers param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingRankers(param) );
            SendRaw(-830418156, buffer);
            return 0;
        }

        public int sendGmsvRequestPersonalGuildRankingRankers(GmsvRequestPersonalGuildRankingRankers param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPersonalGuildRankingRankers(param) );
            SendRaw(-106725528, buffer);
            return 0;
        }

        public int sendGmsvRequestGuildRankingPoints(GmsvRequestGuildRankingPoints param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingPoints(param) );
            SendRaw(-831321580, buffer);
            return 0;
        }

        /// <summary>
        /// Like the FromCharacterUID detail request, the points lookup keyed by character uses its
        /// own identifier, -1620390284, rather than the one used by
        /// sendGmsvRequestGuildRankingPoints.
        /// </summary>
        public int sendGmsvRequestGuildRankingPointsFromCharacterUID(GmsvRequestGuildRankingPointsFromCharacterUID param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingPointsFromCharacterUID(param) );
            SendRaw(-1620390284, buffer);
            return 0;
        }

        public int sendGmsvRequestGuildRankingGuideNotification(GmsvRequestGuildRankingGuideNotification param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildRankingGuideNotification(param) );
            // This identifier is positive, unlike most in the file. The sign gets no special
            // handling here: it is passed to SendRaw the same way.
            SendRaw(1002142612, buffer);
            return 0;
        }

        /// <summary>
        /// The message-board methods list, post, modify and remove stories and request the guide
        /// notification. Modify and remove also use positive identifiers (121383171 and 462170351).
        /// </summary>
        public int sendGmsvRequestGuildMessageBoardStories(GmsvRequestGuildMessageBoardStories param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildMessageBoardStories(param) );
            SendRaw(-774717045, buffer);
            return 0;
        }

        public int sendGmsvRequestPostGuildMessageBoardStory(GmsvRequestPostGuildMessageBoardStory param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPostGuildMessageBoardStory(param) );
            SendRaw(-969755225, buffer);
            return 0;
        }

        public int sendGmsvRequestModifyGuildMessageBoardStory(GmsvRequestModifyGuildMessageBoardStory param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestModifyGuildMessageBoardStory(param) );
            SendRaw(121383171, buffer);
            return 0;
        }

        public int sendGmsvRequestRemoveGuildMessageBoardStory(GmsvRequestRemoveGuildMessageBoardStory param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestRemoveGuildMessageBoardStory(param) );
            SendRaw(462170351, buffer);
            return 0;
        }

        public int sendGmsvRequestGuildMessageBoardGuideNotification(GmsvRequestGuildMessageBoardGuideNotification param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGuildMessageBoardGuideNotification(param) );
            SendRaw(-1791514627, buffer);
            return 0;
        }

        /// <summary>
        /// Requesting the joinable guild list and asking for it to be updated (at the end of this
        /// group) are two different messages.
        /// </summary>
        public int sendGmsvRequestJoinableGuildList(GmsvRequestJoinableGuildList param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestJoinableGuildList(param) );
            SendRaw(-874785450, buffer);
            return 0;
        }

        public int sendGmsvCheckJoiningGuildTutorial(GmsvCheckJoiningGuildTutorial param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvCheckJoiningGuildTutorial(param) );
            SendRaw(-757534187, buffer);
            return 0;
        }

        /// <summary>
        /// Another positive identifier, 32314556, handled exactly like the negative ones.
        /// </summary>
        public int sendGmsvRequestToJoinChosenGuildForTutorial(GmsvRequestToJoinChosenGuildForTutorial param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToJoinChosenGuildForTutorial(param) );
            SendRaw(32314556, buffer);
            return 0;
        }

        public int sendGmsvRequestToUpdateJoinableGuildList(GmsvRequestToUpdateJoinableGuildList param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToUpdateJoinableGuildList(param) );
            SendRaw(-765083619, buffer);
            return 0;
        }

        /// <summary>
        /// The debug command is boxed, encoded and sent by the same path as every other message in
        /// this file.
        /// </summary>
        public int sendGmsvSendDebugCommand(GmsvSendDebugCommand param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvSendDebugCommand(param) );
            SendRaw(-815232281, buffer);
            return 0;
        }

        public int sendGmsvCorrectFixedPhraseRequest(GmsvCorrectFixedPhraseRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvCorrectFixedPhraseRequest(param) );
            SendRaw(-857658208, buffer);
            return 0;
        }

        public int sendGmsvServerCommandListRequest(GmsvServerCommandListRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvServerCommandListRequest(param) );
            SendRaw(-740189864, buffer);
            return 0;
        }

        /// <summary>
        /// The PvP revival and PvP schedule requests sit next to the server clock request; each is
        /// a standalone message with no ordering enforced among them here.
        /// </summary>
        public int sendGmsvPvPRevivalRequest(GmsvPvPRevivalRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvPvPRevivalRequest(param) );
            SendRaw(-1021742425, buffer);
            return 0;
        }

        public int sendGmsvPvPScheduleRequest(GmsvPvPScheduleRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvPvPScheduleRequest(param) );
            SendRaw(-1164017453, buffer);
            return 0;
        }

        public int sendGmsvServerClockRequest(GmsvServerClockRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvServerClockRequest(param) );
            SendRaw(-1167417133, buffer);
            return 0;
        }

        /// <summary>
        /// The name check is only sent here; any verdict would have to come back by some other
        /// route, because this method returns 0 whatever happens.
        /// </summary>
        public int sendGmsvRequestToCheckCharacterName(GmsvRequestToCheckCharacterName param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestToCheckCharacterName(param) );
            SendRaw(-1004032395, buffer);
            return 0;
        }

        /// <summary>
        /// Starting and finishing the prologue movie are two separate messages. Sending one does
        /// not send the other, so a caller that reports both must call both methods.
        /// </summary>
        public int sendGmsvStartPrologueMovie(GmsvStartPrologueMovie param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvStartPrologueMovie(param) );
            SendRaw(-549462405, buffer);
            return 0;
        }

        public int sendGmsvFinishPrologueMovie(GmsvFinishPrologueMovie param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvFinishPrologueMovie(param) );
            SendRaw(-732489589, buffer);
            return 0;
        }

        public int sendGmsvStartGachaTutorial(GmsvStartGachaTutorial param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvStartGachaTutorial(param) );
            SendRaw(-799809838, buffer);
            return 0;
        }

        /// <summary>
        /// Checking the birthday and registering it use identifiers -930335287 and -639333604.
        /// </summary>
        public int sendGmsvCheckBirthdayRequest(GmsvCheckBirthdayRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvCheckBirthdayRequest(param) );
            SendRaw(-930335287, buffer);
            return 0;
        }

        public int sendGmsvRegisterUserBirthdayRequest(GmsvRegisterUserBirthdayRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRegisterUserBirthdayRequest(param) );
            SendRaw(-639333604, buffer);
            return 0;
        }

        public int sendGmsvCloseNotifingToDieDemonLordHumanWindow(GmsvCloseNotifingToDieDemonLordHumanWindow param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvCloseNotifingToDieDemonLordHumanWindow(param) );
            SendRaw(-1402948622, buffer);
            return 0;
        }

        /// <summary>
        /// The battle power request and the try-equip variant carry different payload types and
        /// identifiers, so equipment trials are not encoded as plain battle power queries.
        /// </summary>
        public int sendGmsvBattlePowerRequest(GmsvBattlePowerRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvBattlePowerRequest(param) );
            SendRaw(-1076330285, buffer);
            return 0;
        }

        public int sendGmsvTryEquipBattlePowerRequest(GmsvTryEquipBattlePowerRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvTryEquipBattlePowerRequest(param) );
            SendRaw(-598689954, buffer);
            return 0;
        }

        public int sendGmsvRequestPvPFloorInSession(GmsvRequestPvPFloorInSession param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvRequestPvPFloorInSession(param) );
            SendRaw(-1109672131, buffer);
            return 0;
        }

        /// <summary>
        /// Resetting to a random position and repositioning in anarchy are separate messages,
        /// -602048548 and -683535827.
        /// </summary>
        public int sendGmsvAnarchyResetRandomPosition(GmsvAnarchyResetRandomPosition param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvAnarchyResetRandomPosition(param) );
            SendRaw(-602048548, buffer);
            return 0;
        }

        public int sendGmsvAnarchyRePosition(GmsvAnarchyRePosition param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvAnarchyRePosition(param) );
            SendRaw(-683535827, buffer);
            return 0;
        }

        public int sendGmsvAutomaticallyAcceptQuestByTutorial(GmsvAutomaticallyAcceptQuestByTutorial param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvAutomaticallyAcceptQuestByTutorial(param) );
            SendRaw(-295301297, buffer);
            return 0;
        }

        /// <summary>
        /// Closing the wave-dungeon game-over window and requesting resurrection are sent as two
        /// independent messages. This code does not require one to come before the other.
        /// </summary>
        public int sendGmsvWaveDungeonGameOverWindowClosed(GmsvWaveDungeonGameOverWindowClosed param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvWaveDungeonGameOverWindowClosed(param) );
            SendRaw(-1230830809, buffer);
            return 0;
        }

        /// <summary>
        /// The last method in the file: any further request type added to this file follows the
        /// same pattern of converter, encode and a fresh identifier.
        /// </summary>
        public int sendGmsvWaveDungeonResurrectionRequest(GmsvWaveDungeonResurrectionRequest param) {
            byte[] buffer = MsgPackEncoder.Encode( Boxers.Box_GmsvWaveDungeonResurrectionRequest(param) );
            SendRaw(-1070452465, buffer);
            return 0;
        }

    }
}
