
/*
 * Turns each typed outgoing request into a MessagePack byte array and hands it to SendRaw along
 * with a fixed integer identifier, with one public method per message type on the partial
 * CGmClCliBase client. Every method takes the same three steps. The matching Boxers.Box_ method
 * converts the typed parameter, MsgPackEncoder.Encode serializes what the boxer returns, and
 * SendRaw receives the identifier and then the bytes. The methods keep no state of their own and
 * never call one another, so any order between messages (a check before the action it checks, a
 * login before later requests) is left to callers. Every method returns 0, whatever SendRaw does.
 */
namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{
		/// <summary>
		/// Worked trace of the pattern every method below repeats. A GmsvRemoveFriendRequest value
		/// p goes to Boxers.Box_GmsvRemoveFriendRequest(p). MsgPackEncoder.Encode turns the boxed
		/// value into a byte array. SendRaw(-838394600, buffer) is called, and the method returns
		/// 0. Nothing here checks p, so what reaches the connection is whatever the boxer and
		/// encoder make of its contents.
		/// </summary>
		public int sendGmsvRemoveFriendRequest(GmsvRemoveFriendRequest param)
		{
			// Boxing must come before encoding, because the encoder is given the boxer's output
			// and not the typed request. A new message type therefore needs its own Box_ method in
			// Boxers before it can be sent this way.
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveFriendRequest(param));
			// The identifier travels as a separate argument from the payload, so the encoded bytes
			// do not say which message they are. Changing this constant changes how the message is
			// labelled while the payload stays the same.
			this.SendRaw(-838394600, buffer);
			// The result is the literal 0 and is not taken from SendRaw, so callers cannot use it
			// to learn whether anything was written.
			return 0;
		}

		/// <summary>
		/// Relations, the friend request list and the friend list are three separate messages, each
		/// with its own identifier. Each call sends exactly one of them and returns nothing from
		/// the reply.
		/// </summary>
		public int sendGmsvRequestRelations(GmsvRequestRelations param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRelations(param));
			this.SendRaw(-665523337, buffer);
			return 0;
		}

		public int sendGmsvRequestFriendRequestList(GmsvRequestFriendRequestList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestFriendRequestList(param));
			this.SendRaw(-730079308, buffer);
			return 0;
		}

		public int sendGmsvRequestFriendList(GmsvRequestFriendList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestFriendList(param));
			this.SendRaw(-730533288, buffer);
			return 0;
		}

		public int sendGmsvToBeFoundInvitationCodeRequest(GmsvToBeFoundInvitationCodeRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvToBeFoundInvitationCodeRequest(param));
			this.SendRaw(-619771963, buffer);
			return 0;
		}

		/// <summary>
		/// Besides the parameter type, the identifier is the only value that differs from one
		/// method to the next. Copying a method to add a new message means replacing both the Box_
		/// call and this constant together.
		/// </summary>
		public int sendGmsvDeleteGuideNotifyInvitationCodeRequest(GmsvDeleteGuideNotifyInvitationCodeRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvDeleteGuideNotifyInvitationCodeRequest(param));
			this.SendRaw(-1873676369, buffer);
			return 0;
		}

		/// <summary>
		/// Loading and syncing storage equipment use close but different identifiers (-1422489777
		/// here, -1421908145 below). Keep each constant paired with its own boxer, because swapping
		/// them would send one payload under the other's label.
		/// </summary>
		public int sendGmsvLoadStorageEquipments(GmsvLoadStorageEquipments param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvLoadStorageEquipments(param));
			this.SendRaw(-1422489777, buffer);
			return 0;
		}

		public int sendGmsvSyncStorageEquipments(GmsvSyncStorageEquipments param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSyncStorageEquipments(param));
			this.SendRaw(-1421908145, buffer);
			return 0;
		}

		/// <summary>
		/// This method does not wait for or return any reply; it only sends. A caller that wants
		/// the cost before sending the expand request below must arrange that ordering itself.
		/// </summary>
		public int sendGmsvInquireCostToExpandStorageRequest(GmsvInquireCostToExpandStorageRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvInquireCostToExpandStorageRequest(param));
			this.SendRaw(-778464375, buffer);
			return 0;
		}

		public int sendGmsvExpandStorageCapacityRequest(GmsvExpandStorageCapacityRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvExpandStorageCapacityRequest(param));
			this.SendRaw(-815605121, buffer);
			return 0;
		}

		/// <summary>
		/// The parameter is encoded exactly as the boxer presents it, so any check on which items
		/// are being sold has to happen before this call.
		/// </summary>
		public int sendGmsvSellInStorageItemsRequest(GmsvSellInStorageItemsRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSellInStorageItemsRequest(param));
			this.SendRaw(-823939585, buffer);
			return 0;
		}

		/// <summary>
		/// The set of players is taken entirely from the parameter; this method adds no data about
		/// the local player before encoding.
		/// </summary>
		public int sendGmsvRequestToCheckSameGuildForPlayers(GmsvRequestToCheckSameGuildForPlayers param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToCheckSameGuildForPlayers(param));
			this.SendRaw(-771720419, buffer);
			return 0;
		}

		public int sendGmsvEnterToPvPLobby(GmsvEnterToPvPLobby param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvEnterToPvPLobby(param));
			this.SendRaw(-1019410454, buffer);
			return 0;
		}

		public int sendGmsvRequestAnnouncementSchedule(GmsvRequestAnnouncementSchedule param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestAnnouncementSchedule(param));
			this.SendRaw(-518439776, buffer);
			return 0;
		}

		/// <summary>
		/// The equip, swap, automatic-equip and remove operations for sub equipment are four
		/// independent sends with their own identifiers. None of them tracks what is currently
		/// equipped.
		/// </summary>
		public int sendGmsvEquipSubEquipment(GmsvEquipSubEquipment param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvEquipSubEquipment(param));
			this.SendRaw(-718646674, buffer);
			return 0;
		}

		public int sendGmsvSwapSubEquipment(GmsvSwapSubEquipment param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSwapSubEquipment(param));
			this.SendRaw(-628061329, buffer);
			return 0;
		}

		/// <summary>
		/// Automatic equipping is a separate message from the manual equip and swap sends above.
		/// Whatever equipment ends up chosen is not returned here.
		/// </summary>
		public int sendGmsvAutomaticallyEquipSubEquipment(GmsvAutomaticallyEquipSubEquipment param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvAutomaticallyEquipSubEquipment(param));
			this.SendRaw(-708225249, buffer);
			return 0;
		}

		public int sendGmsvRemoveSubEquipment(GmsvRemoveSubEquipment param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveSubEquipment(param));
			this.SendRaw(-666959771, buffer);
			return 0;
		}

		public int sendGmsvCompleteUnlock(GmsvCompleteUnlock param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCompleteUnlock(param));
			this.SendRaw(-665549287, buffer);
			return 0;
		}

		/// <summary>
		/// The dressing methods mirror the sub-equipment group: by slot, swapping both hands,
		/// automatic, removal and a sync request. Each is one encode-and-send with a distinct
		/// constant.
		/// </summary>
		public int sendGmsvRequestToEquipDressingBySlot(GmsvRequestToEquipDressingBySlot param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToEquipDressingBySlot(param));
			this.SendRaw(-647770951, buffer);
			return 0;
		}

		public int sendGmsvRequestToSwapBothHandDressings(GmsvRequestToSwapBothHandDressings param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToSwapBothHandDressings(param));
			this.SendRaw(-852560400, buffer);
			return 0;
		}

		public int sendGmsvRequestToEquipDressingByAutomation(GmsvRequestToEquipDressingByAutomation param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToEquipDressingByAutomation(param));
			this.SendRaw(-195457863, buffer);
			return 0;
		}

		public int sendGmsvRequestToRemoveDressing(GmsvRequestToRemoveDressing param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToRemoveDressing(param));
			this.SendRaw(-835177233, buffer);
			return 0;
		}

		/// <summary>
		/// Sending a sync request changes nothing in local state. This method only emits the
		/// encoded parameter.
		/// </summary>
		public int sendGmsvRequestToSyncDressingData(GmsvRequestToSyncDressingData param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToSyncDressingData(param));
			this.SendRaw(-645827445, buffer);
			return 0;
		}

		public int sendGmsvRequestMypageData(GmsvRequestMypageData param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestMypageData(param));
			this.SendRaw(-830148351, buffer);
			return 0;
		}

		public int sendGmsvRequestEncounterData(GmsvRequestEncounterData param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEncounterData(param));
			this.SendRaw(-563787462, buffer);
			return 0;
		}

		public int sendGmsvRequestGreetData(GmsvRequestGreetData param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGreetData(param));
			this.SendRaw(-645600578, buffer);
			return 0;
		}

		public int sendGmsvRequestRecentlyGreetedTargets(GmsvRequestRecentlyGreetedTargets param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRecentlyGreetedTargets(param));
			this.SendRaw(-755689912, buffer);
			return 0;
		}

		/// <summary>
		/// This identifier is positive, while most in this file are negative. SendRaw takes a
		/// signed int, so the sign is part of the value and must be kept as written.
		/// </summary>
		public int sendGmsvGreets(GmsvGreets param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvGreets(param));
			this.SendRaw(58639584, buffer);
			return 0;
		}

		/// <summary>
		/// This method passes the parameter's text to the boxer and encoder without changing it.
		/// Any limit on length or content has to be enforced before the call.
		/// </summary>
		public int sendGmsvSetSelfIntroductionText(GmsvSetSelfIntroductionText param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSetSelfIntroductionText(param));
			this.SendRaw(-574879158, buffer);
			return 0;
		}

		public int sendGmsvRequestOtherPlayerEquipmentInfo(GmsvRequestOtherPlayerEquipmentInfo param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestOtherPlayerEquipmentInfo(param));
			this.SendRaw(-598259548, buffer);
			return 0;
		}

		public int sendGmsvRequestOtherPlayerLearnedSkills(GmsvRequestOtherPlayerLearnedSkills param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestOtherPlayerLearnedSkills(param));
			this.SendRaw(-595899804, buffer);
			return 0;
		}

		public int sendGmsvRequestTradePrize(GmsvRequestTradePrize param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestTradePrize(param));
			this.SendRaw(-908791336, buffer);
			return 0;
		}

		public int sendGmsvRequestCoinShopList(GmsvRequestCoinShopList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCoinShopList(param));
			this.SendRaw(-1117447114, buffer);
			return 0;
		}

		/// <summary>
		/// Requesting the coin count does not read or update any cached count here; the call only
		/// sends.
		/// </summary>
		public int sendGmsvRequestCoinNum(GmsvRequestCoinNum param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCoinNum(param));
			this.SendRaw(-1201347025, buffer);
			return 0;
		}

		/// <summary>
		/// The raid group that starts here covers records, results, info, open checks, points,
		/// keys, entry, rewards, seasons, achievements and rankings. Each method sends one message
		/// with no raid state held in this class.
		/// </summary>
		public int sendGmsvRequestRaidBattleRecords(GmsvRequestRaidBattleRecords param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRaidBattleRecords(param));
			this.SendRaw(-1499741783, buffer);
			return 0;
		}

		public int sendGmsvShowRaidFinalResultRequest(GmsvShowRaidFinalResultRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidFinalResultRequest(param));
			this.SendRaw(-944957204, buffer);
			return 0;
		}

		public int sendGmsvRaidInfoRequest(GmsvRaidInfoRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRaidInfoRequest(param));
			this.SendRaw(-567089157, buffer);
			return 0;
		}

		public int sendGmsvRaidOpenCheckRequest(GmsvRaidOpenCheckRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRaidOpenCheckRequest(param));
			this.SendRaw(-988850757, buffer);
			return 0;
		}

		public int sendGmsvRequestRaidPoint(GmsvRequestRaidPoint param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRaidPoint(param));
			this.SendRaw(-1265308807, buffer);
			return 0;
		}

		public int sendGmsvStopRaidIconAnimation(GmsvStopRaidIconAnimation param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvStopRaidIconAnimation(param));
			this.SendRaw(-739401895, buffer);
			return 0;
		}

		public int sendGmsvUseRaidKeyRequest(GmsvUseRaidKeyRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvUseRaidKeyRequest(param));
			this.SendRaw(-1009790297, buffer);
			return 0;
		}

		/// <summary>
		/// The point check and the entry request that follows are unrelated at this level. Calling
		/// sendGmsvEntryRaidBattle without first sending this check is not prevented here.
		/// </summary>
		public int sendGmsvCheckRaidPointToEntryRaidBattle(GmsvCheckRaidPointToEntryRaidBattle param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCheckRaidPointToEntryRaidBattle(param));
			this.SendRaw(-792536050, buffer);
			return 0;
		}

		public int sendGmsvEntryRaidBattle(GmsvEntryRaidBattle param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvEntryRaidBattle(param));
			this.SendRaw(-835713088, buffer);
			return 0;
		}

		/// <summary>
		/// Re-entry has its own identifier separate from the first entry above, so the two are
		/// distinct messages even if their parameters look alike.
		/// </summary>
		public int sendGmsvRaidReEntryRequest(GmsvRaidReEntryRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRaidReEntryRequest(param));
			this.SendRaw(-980877101, buffer);
			return 0;
		}

		public int sendGmsvRequestEntryableRaidBattleList(GmsvRequestEntryableRaidBattleList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEntryableRaidBattleList(param));
			this.SendRaw(-371090339, buffer);
			return 0;
		}

		/// <summary>
		/// Claiming one reward and claiming rewards in bulk use different identifiers (-1128102767
		/// and -1239810073) and different parameter types. Pick the method whose boxer matches the
		/// payload being built.
		/// </summary>
		public int sendGmsvReceiveOneRaidRewardRequest(GmsvReceiveOneRaidRewardRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveOneRaidRewardRequest(param));
			this.SendRaw(-1128102767, buffer);
			return 0;
		}

		public int sendGmsvReceiveRaidRewards(GmsvReceiveRaidRewards param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveRaidRewards(param));
			this.SendRaw(-1239810073, buffer);
			return 0;
		}

		public int sendGmsvReceiveRaidSeason(GmsvReceiveRaidSeason param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveRaidSeason(param));
			this.SendRaw(-1223036373, buffer);
			return 0;
		}

		public int sendGmsvRequestRaidAchievementRewards(GmsvRequestRaidAchievementRewards param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRaidAchievementRewards(param));
			this.SendRaw(-1502600545, buffer);
			return 0;
		}

		/// <summary>
		/// The singular and plural achievement-reward claims differ only in parameter type and
		/// identifier. Keep the pairs matched, because the encoder does not check that a payload
		/// fits its label.
		/// </summary>
		public int sendGmsvReceiveRaidAchievementReward(GmsvReceiveRaidAchievementReward param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveRaidAchievementReward(param));
			this.SendRaw(-1518198113, buffer);
			return 0;
		}

		public int sendGmsvReceiveRaidAchievementRewards(GmsvReceiveRaidAchievementRewards param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReceiveRaidAchievementRewards(param));
			this.SendRaw(-1510661473, buffer);
			return 0;
		}

		/// <summary>
		/// The four ranking requests (list, top ranks, around the player's own rank, around a
		/// specific rank) are separate messages. The rank or range to send must already be in the
		/// parameter.
		/// </summary>
		public int sendGmsvShowRaidRankingListRequest(GmsvShowRaidRankingListRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidRankingListRequest(param));
			this.SendRaw(-785573871, buffer);
			return 0;
		}

		public int sendGmsvShowRaidRankingTopRanksRequest(GmsvShowRaidRankingTopRanksRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidRankingTopRanksRequest(param));
			this.SendRaw(-757730223, buffer);
			return 0;
		}

		public int sendGmsvShowRaidRankingAroundMineRanksRequest(GmsvShowRaidRankingAroundMineRanksRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidRankingAroundMineRanksRequest(param));
			this.SendRaw(-1280830199, buffer);
			return 0;
		}

		public int sendGmsvShowRaidRankingAroundSpecificRankRequest(GmsvShowRaidRankingAroundSpecificRankRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowRaidRankingAroundSpecificRankRequest(param));
			this.SendRaw(-1356629980, buffer);
			return 0;
		}

		public int sendGmsvShowHoldingRaidDamageRankingRequest(GmsvShowHoldingRaidDamageRankingRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowHoldingRaidDamageRankingRequest(param));
			this.SendRaw(-208800205, buffer);
			return 0;
		}

		/// <summary>
		/// Unlike its holding-raid counterpart above, this finished-raid ranking request uses a
		/// positive identifier. Keep the value as written.
		/// </summary>
		public int sendGmsvShowFinishedRaidDamageRankingRequest(GmsvShowFinishedRaidDamageRankingRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvShowFinishedRaidDamageRankingRequest(param));
			this.SendRaw(1026762712, buffer);
			return 0;
		}

		public int sendGmsvRequestRPSelection(GmsvRequestRPSelection param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRPSelection(param));
			this.SendRaw(-915079213, buffer);
			return 0;
		}

		/// <summary>
		/// The parameter and boxer use the GmCl prefix instead of Gmsv, but the path is the same:
		/// Box_GmClPlayerChat, Encode, then SendRaw with 891569376.
		/// </summary>
		public int sendGmClPlayerChat(GmClPlayerChat param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmClPlayerChat(param));
			this.SendRaw(891569376, buffer);
			return 0;
		}

		/// <summary>
		/// This chat login uses 447792352, which is close to the character login's 447661280
		/// further down. Take care not to swap the two when editing, since the payload would then
		/// go out under the wrong label.
		/// </summary>
		public int sendGmsvChatLogin(GmsvChatLogin param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvChatLogin(param));
			this.SendRaw(447792352, buffer);
			return 0;
		}

		public int sendGmsvMoveChannelChatRoomRequest(GmsvMoveChannelChatRoomRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvMoveChannelChatRoomRequest(param));
			this.SendRaw(-1392667014, buffer);
			return 0;
		}

		/// <summary>
		/// Blocking, resetting blocks, confirming a block and listing blocked users are four
		/// separate sends. No block list is kept in this class.
		/// </summary>
		public int sendGmsvChatBlockRequest(GmsvChatBlockRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockRequest(param));
			this.SendRaw(-770651253, buffer);
			return 0;
		}

		public int sendGmsvResetChatBlockingRequest(GmsvResetChatBlockingRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvResetChatBlockingRequest(param));
			this.SendRaw(-803538787, buffer);
			return 0;
		}

		public int sendGmsvConfirmationToChatBlock(GmsvConfirmationToChatBlock param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToChatBlock(param));
			this.SendRaw(-618379666, buffer);
			return 0;
		}

		public int sendGmsvChatBlockedUserListRequest(GmsvChatBlockedUserListRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockedUserListRequest(param));
			this.SendRaw(-1167255499, buffer);
			return 0;
		}

		public int sendGmsvChatRemarkComplementRequest(GmsvChatRemarkComplementRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvChatRemarkComplementRequest(param));
			this.SendRaw(-969053195, buffer);
			return 0;
		}

		public int sendGmsvRequestEvoFusionExecute(GmsvRequestEvoFusionExecute param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEvoFusionExecute(param));
			this.SendRaw(-840418719, buffer);
			return 0;
		}

		public int sendGmsvEquipmentDetailRequest(GmsvEquipmentDetailRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvEquipmentDetailRequest(param));
			this.SendRaw(-747370109, buffer);
			return 0;
		}

		/// <summary>
		/// The dungeon room methods (list, pass number, create, entry check, entry, auto-select
		/// entry, count) share the encode-and-send shape. Only the identifier and parameter type
		/// tell them apart.
		/// </summary>
		public int sendGmsvRequestDungeonRoomList(GmsvRequestDungeonRoomList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomList(param));
			this.SendRaw(-839474693, buffer);
			return 0;
		}

		public int sendGmsvRequestDungeonRoomPassNumber(GmsvRequestDungeonRoomPassNumber param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomPassNumber(param));
			this.SendRaw(-832516869, buffer);
			return 0;
		}

		public int sendGmsvRequestCreateDungeonRoom(GmsvRequestCreateDungeonRoom param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCreateDungeonRoom(param));
			this.SendRaw(-682908447, buffer);
			return 0;
		}

		/// <summary>
		/// The entry check and the entry that follows are independent sends, so sending the entry
		/// without the check is not blocked here.
		/// </summary>
		public int sendGmsvRequestDungeonRoomEntryCheck(GmsvRequestDungeonRoomEntryCheck param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomEntryCheck(param));
			this.SendRaw(-832832581, buffer);
			return 0;
		}

		public int sendGmsvRequestDungeonRoomEntry(GmsvRequestDungeonRoomEntry param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomEntry(param));
			this.SendRaw(-839351365, buffer);
			return 0;
		}

		/// <summary>
		/// Auto-select entry does not choose a room locally; whatever selection data the parameter
		/// carries is encoded as-is.
		/// </summary>
		public int sendGmsvRequestDungeonRoomAutoSelectEntry(GmsvRequestDungeonRoomAutoSelectEntry param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomAutoSelectEntry(param));
			this.SendRaw(-596496325, buffer);
			return 0;
		}

		public int sendGmsvRequestDungeonRoomCount(GmsvRequestDungeonRoomCount param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomCount(param));
			this.SendRaw(-839358277, buffer);
			return 0;
		}

		public int sendGmsvRequestSendBannerLog(GmsvRequestSendBannerLog param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestSendBannerLog(param));
			this.SendRaw(-1469756707, buffer);
			return 0;
		}

		public int sendGmsvClosedResultWindow(GmsvClosedResultWindow param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvClosedResultWindow(param));
			this.SendRaw(-508174159, buffer);
			return 0;
		}

		/// <summary>
		/// Account login is sent like any other message. This method sets no logged-in flag, so
		/// later requests are not gated by it here.
		/// </summary>
		public int sendGmsvTryAccountLogin(GmsvTryAccountLogin param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvTryAccountLogin(param));
			this.SendRaw(-846436399, buffer);
			return 0;
		}

		public int sendGmsvContinueFinish(GmsvContinueFinish param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvContinueFinish(param));
			this.SendRaw(-799078877, buffer);
			return 0;
		}

		/// <summary>
		/// The device token is whatever the parameter holds, and it is encoded without further
		/// handling. The identifier is one of the positive values.
		/// </summary>
		public int sendGmsvDeviceToken(GmsvDeviceToken param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvDeviceToken(param));
			this.SendRaw(1784521952, buffer);
			return 0;
		}

		public int sendGmsvRequestPlayerList(GmsvRequestPlayerList param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPlayerList(param));
			this.SendRaw(-749407642, buffer);
			return 0;
		}

		/// <summary>
		/// The check and the create below are separate messages with separate identifiers. Nothing
		/// here makes sure the check was sent or succeeded first.
		/// </summary>
		public int sendGmsvCheckCharCreate(GmsvCheckCharCreate param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCheckCharCreate(param));
			this.SendRaw(-923285571, buffer);
			return 0;
		}

		public int sendGmsvCharCreate(GmsvCharCreate param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCharCreate(param));
			this.SendRaw(874038496, buffer);
			return 0;
		}

		public int sendGmsvBeginOpening(GmsvBeginOpening param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvBeginOpening(param));
			this.SendRaw(-759962400, buffer);
			return 0;
		}

		/// <summary>
		/// As with creation, the permission check and the delete below are independent calls, and
		/// their ordering is up to the caller.
		/// </summary>
		public int sendGmsvCheckToAllowCharDelete(GmsvCheckToAllowCharDelete param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCheckToAllowCharDelete(param));
			this.SendRaw(-512399513, buffer);
			return 0;
		}

		public int sendGmsvCharDelete(GmsvCharDelete param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCharDelete(param));
			this.SendRaw(878626016, buffer);
			return 0;
		}

		/// <summary>
		/// Character login and logout are plain sends with positive identifiers. No session state
		/// changes in this method, so a logout does not stop later send methods from being called.
		/// </summary>
		public int sendGmsvCharLogin(GmsvCharLogin param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCharLogin(param));
			this.SendRaw(447661280, buffer);
			return 0;
		}

		public int sendGmsvCharLogout(GmsvCharLogout param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvCharLogout(param));
			this.SendRaw(955172064, buffer);
			return 0;
		}

		/// <summary>
		/// One ping message is sent per call, and this method records no timing. A round-trip
		/// measurement would have to be taken around the call.
		/// </summary>
		public int sendGmsvPingRequest(GmsvPingRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvPingRequest(param));
			this.SendRaw(1900029152, buffer);
			return 0;
		}

		public int sendGmsvRequestRevival(GmsvRequestRevival param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRevival(param));
			this.SendRaw(-522918375, buffer);
			return 0;
		}

		/// <summary>
		/// Reviving by VL point is a separate message from the plain revival request above, with
		/// its own parameter type and identifier.
		/// </summary>
		public int sendGmsvTryToReviveByVLPoint(GmsvTryToReviveByVLPoint param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvTryToReviveByVLPoint(param));
			this.SendRaw(-1399598267, buffer);
			return 0;
		}

		public int sendGmsvQueryClearedMissions(GmsvQueryClearedMissions param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvQueryClearedMissions(param));
			this.SendRaw(-878168877, buffer);
			return 0;
		}

		public int sendGmsvQueryCompletedDungeons(GmsvQueryCompletedDungeons param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvQueryCompletedDungeons(param));
			this.SendRaw(-593394875, buffer);
			return 0;
		}

		public int sendGmsvRequestStaminaNotify(GmsvRequestStaminaNotify param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestStaminaNotify(param));
			this.SendRaw(-763013856, buffer);
			return 0;
		}

		/// <summary>
		/// The stamina group has a status request, a payment request and a refresh. The raid point
		/// group that follows mirrors it with its own payment and refresh messages and separate
		/// identifiers.
		/// </summary>
		public int sendGmsvStaminaPaymentRequest(GmsvStaminaPaymentRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvStaminaPaymentRequest(param));
			this.SendRaw(-783964394, buffer);
			return 0;
		}

		public int sendGmsvRefreshStamina(GmsvRefreshStamina param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshStamina(param));
			this.SendRaw(-769890800, buffer);
			return 0;
		}

		public int sendGmsvRaidPointPaymentRequest(GmsvRaidPointPaymentRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRaidPointPaymentRequest(param));
			this.SendRaw(-649040145, buffer);
			return 0;
		}

		public int sendGmsvRefreshRaidPoint(GmsvRefreshRaidPoint param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshRaidPoint(param));
			this.SendRaw(-1272157319, buffer);
			return 0;
		}

		/// <summary>
		/// Every movement update goes through a full box, encode and send cycle. This method does
		/// no batching, merging or rate limiting, so each call becomes one message.
		/// </summary>
		public int sendGmsvMoveReq(GmsvMoveReq param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvMoveReq(param));
			this.SendRaw(110314720, buffer);
			return 0;
		}

		/// <summary>
		/// Skill use and normal attacks are separate messages (1767163104 and -661288589). Nothing
		/// here checks skill availability before sending.
		/// </summary>
		public int sendGmsvUseSkillReq(GmsvUseSkillReq param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvUseSkillReq(param));
			this.SendRaw(1767163104, buffer);
			return 0;
		}

		public int sendGmsvUseNormalAttackRequest(GmsvUseNormalAttackRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvUseNormalAttackRequest(param));
			this.SendRaw(-661288589, buffer);
			return 0;
		}

		/// <summary>
		/// The stamina check for an area map is only sent; the result is not returned, so callers
		/// cannot branch on the 0 this method gives back.
		/// </summary>
		public int sendGmsvHaveNeedfulStaminaOfSelectedAreaMap(GmsvHaveNeedfulStaminaOfSelectedAreaMap param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(param));
			this.SendRaw(-226596398, buffer);
			return 0;
		}

		/// <summary>
		/// A warp request and its cancel are separate sends. Cancelling does not undo anything
		/// locally, because the warp request left no local state to undo.
		/// </summary>
		public int sendGmsvRequestWarp(GmsvRequestWarp param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestWarp(param));
			this.SendRaw(1831134432, buffer);
			return 0;
		}

		public int sendGmsvLeaveParty(GmsvLeaveParty param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvLeaveParty(param));
			this.SendRaw(969483488, buffer);
			return 0;
		}

		public int sendGmsvWarpCancelRequest(GmsvWarpCancelRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvWarpCancelRequest(param));
			this.SendRaw(-1037823321, buffer);
			return 0;
		}

		/// <summary>
		/// The party destination choice is taken from the parameter unchanged; no party membership
		/// is checked here.
		/// </summary>
		public int sendGmsvSelectNextDestinationOfParty(GmsvSelectNextDestinationOfParty param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSelectNextDestinationOfParty(param));
			this.SendRaw(-1080695393, buffer);
			return 0;
		}

		public int sendGmsvRequestEquipItem(GmsvRequestEquipItem param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEquipItem(param));
			this.SendRaw(-616240371, buffer);
			return 0;
		}

		public int sendGmsvReturnToTownRequest(GmsvReturnToTownRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvReturnToTownRequest(param));
			this.SendRaw(-590570216, buffer);
			return 0;
		}

		public int sendGmsvMessageReq(GmsvMessageReq param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvMessageReq(param));
			this.SendRaw(878920928, buffer);
			return 0;
		}

		/// <summary>
		/// The test message follows the same path as every other method, with its own identifier.
		/// </summary>
		public int sendGmsvRequestTestMessage(GmsvRequestTestMessage param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestTestMessage(param));
			this.SendRaw(-1128989169, buffer);
			return 0;
		}

		/// <summary>
		/// Learning a skill and assigning it to a slot are separate messages. Slot assignment
		/// further down does not depend on this call at this level.
		/// </summary>
		public int sendGmsvLearnSkillRequest(GmsvLearnSkillRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvLearnSkillRequest(param));
			this.SendRaw(-1016909145, buffer);
			return 0;
		}

		/// <summary>
		/// Three reset routes exist as separate messages: by VL point, by payment and by ticket.
		/// The caller picks one by calling the matching method.
		/// </summary>
		public int sendGmsvTryToSkillResetByVLPoint(GmsvTryToSkillResetByVLPoint param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvTryToSkillResetByVLPoint(param));
			this.SendRaw(-1017229235, buffer);
			return 0;
		}

		public int sendGmsvSkillResetPaymentRequest(GmsvSkillResetPaymentRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetPaymentRequest(param));
			this.SendRaw(-1074620041, buffer);
			return 0;
		}

		public int sendGmsvSkillResetTicketRequest(GmsvSkillResetTicketRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetTicketRequest(param));
			this.SendRaw(-907079987, buffer);
			return 0;
		}

		public int sendGmsvAssignSkillSlotRequest(GmsvAssignSkillSlotRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvAssignSkillSlotRequest(param));
			this.SendRaw(-1111160390, buffer);
			return 0;
		}

		/// <summary>
		/// Requesting the current learn status only sends; any result is not returned by this
		/// method.
		/// </summary>
		public int sendGmsvRequestCurrentSkillLearnStatus(GmsvRequestCurrentSkillLearnStatus param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCurrentSkillLearnStatus(param));
			this.SendRaw(-701722902, buffer);
			return 0;
		}

		/// <summary>
		/// The search terms come entirely from the parameter. Like every method in this class, it
		/// encodes, sends once and returns 0.
		/// </summary>
		public int sendGmsvSearchCharacterRequest(GmsvSearchCharacterRequest param)
		{
			byte[] buffer = MsgPackEncoder.Encode(Boxers.Box_GmsvSearchCharacterRequest(param));
			this.SendRaw(-940324442, buffer);
			return 0;
		}
	}
}
