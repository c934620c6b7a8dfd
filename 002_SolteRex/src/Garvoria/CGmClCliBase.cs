/*
 * Turns typed client messages into outgoing MessagePack frames and dispatches one incoming
 * response type for a TCP client built on CTcpClientMgr. Every send method follows the same path:
 * box the typed parameter with its matching Boxers helper, encode the boxed value with
 * MsgPackEncoder, pass the bytes to SendRaw with an integer constant belonging to that method, and
 * return 0. The receive path runs the other way. A static method takes the instance and a decoded
 * value, unboxes it into a GmsvWaveDungeonResurrectionResponse, raises the instance's OnRecv event
 * if anything is subscribed, and then returns the result of the overridable instance hook. This
 * part of the class keeps no fields of its own, so the send methods can be called in any order as
 * far as this code is concerned.
 */
namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{
		/// <summary>
		/// Overridable handler for the wave-dungeon resurrection response. The static dispatcher
		/// below calls it only after the OnRecv event has fired, so an override sees the same
		/// unboxed param the subscribers saw. Its return value becomes the dispatcher's return
		/// value.
		/// </summary>
		protected virtual int recvGmsvWaveDungeonResurrectionResponse(
			GmsvWaveDungeonResurrectionResponse param)
		{
			// Default result when no subclass overrides the hook, so an unhandled response still
			// reports 0 to whoever invoked the dispatcher.
			return 0;
		}
		/// <summary>
		/// Static entry point for the same message. It shares the hook's name but is told apart by
		/// its (CGmClCliBase, IDecoded) parameter list. It reaches the instance only through self,
		/// so a null self would throw at the event check before any handler runs.
		/// </summary>
		private static int recvGmsvWaveDungeonResurrectionResponse(
			CGmClCliBase self, IDecoded v)
		{
			// Declared without a value. The out argument on the next line fills it, so nothing
			// reads it before Unbox has run.
			GmsvWaveDungeonResurrectionResponse param;
			// Converts the generic decoded value v into the typed response. Whatever Unbox does
			// with a v of the wrong shape happens before the event or the hook sees anything.
			Boxers.Unbox_GmsvWaveDungeonResurrectionResponse(out param, v);
			// Invoking a delegate that has no subscribers throws NullReferenceException, so the
			// event is raised only when a handler is attached. With none attached, control goes
			// straight to the virtual hook.
			if (null != self.OnRecvGmsvWaveDungeonResurrectionResponse) {
				// Subscribers run before the overridable hook. An exception thrown by a subscriber
				// leaves this method before the hook is reached.
				self.OnRecvGmsvWaveDungeonResurrectionResponse(param);
			}
			// The dispatcher's result comes only from the instance hook, so the subclass decides
			// what is reported. Event handlers contribute no return value.
			return self.recvGmsvWaveDungeonResurrectionResponse(param);
		}
		/// <summary>
		/// GmsvRequestGems
		/// </summary>
		public int sendGmsvRequestGems(GmsvRequestGems param)
		{
			// Boxing comes first because Encode works on the boxed form that Boxers produces, not
			// on the typed message. The resulting byte array is a local that SendRaw receives
			// directly.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGems(param));
			// 1826940128
			SendRaw(1826940128, raw);
			// Returns 0 whatever SendRaw did, so this value tells the caller nothing about whether
			// the frame went out. The same holds for every send method below.
			return 0;
		}
		/// <summary>
		/// GmsvAttachGem
		/// </summary>
		public int sendGmsvAttachGem(GmsvAttachGem param)
		{
			// Same box, encode and send sequence as the method above. Only the Box_ helper and the
			// SendRaw constant differ, and the two must stay paired if a method is copied or
			// renamed.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAttachGem(param));
			// 425460960
			SendRaw(425460960, raw);
			return 0;
		}
		/// <summary>
		/// GmsvDetachGem
		/// </summary>
		public int sendGmsvDetachGem(GmsvDetachGem param)
		{
			// The payload is built from param alone; nothing else from the client instance is
			// added to the frame.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvDetachGem(param));
			// 425239776
			SendRaw(425239776, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSalvageGem
		/// </summary>
		public int sendGmsvSalvageGem(GmsvSalvageGem param)
		{
			// param is handed to the Box_ helper without any check here. What a null or incomplete
			// message turns into depends entirely on Boxers and MsgPackEncoder.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSalvageGem(param));
			// 850560224
			SendRaw(850560224, raw);
			return 0;
		}
		/// <summary>
		/// GmsvInquireSalvageGem
		/// </summary>
		public int sendGmsvInquireSalvageGem(GmsvInquireSalvageGem param)
		{
			// The salvage inquiry has its own message type and constant, separate from
			// sendGmsvSalvageGem. A caller chooses which one to send; this class does not link
			// them.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvInquireSalvageGem(param));
			// -822996699
			SendRaw(-822996699, raw);
			// Returning a constant keeps the signature consistent with the receive hooks, which
			// also return int.
			return 0;
		}
		/// <summary>
		/// GmsvRequestSyncHavingItems
		/// </summary>
		public int sendGmsvRequestSyncHavingItems(GmsvRequestSyncHavingItems param)
		{
			// Encoding finishes before SendRaw is called, so a failure inside Encode means nothing
			// is sent for this call.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestSyncHavingItems(param));
			// -1335452335
			SendRaw(-1335452335, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestSyncEquippingItems
		/// </summary>
		public int sendGmsvRequestSyncEquippingItems(GmsvRequestSyncEquippingItems param)
		{
			// Having-items and equipping-items syncs are separate message types with separate
			// constants. Requesting both means calling both methods.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestSyncEquippingItems(param));
			// -1384993921
			SendRaw(-1384993921, raw);
			return 0;
		}
		/// <summary>
		/// GmsvChangeItemLockStateRequest
		/// </summary>
		public int sendGmsvChangeItemLockStateRequest(GmsvChangeItemLockStateRequest param)
		{
			// The lock-state change is carried entirely inside param, and this method adds no
			// state of its own.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvChangeItemLockStateRequest(param));
			// -910879531
			SendRaw(-910879531, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestItemMoveBox
		/// </summary>
		public int sendGmsvRequestItemMoveBox(GmsvRequestItemMoveBox param)
		{
			// Moving an item between boxes is a single frame here. Any validation of source or
			// destination is outside this method.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestItemMoveBox(param));
			// -1226506289
			SendRaw(-1226506289, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestItemBoxSort
		/// </summary>
		public int sendGmsvRequestItemBoxSort(GmsvRequestItemBoxSort param)
		{
			// Sorting sends only what param holds. This client code keeps no local copy of the
			// sort result.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestItemBoxSort(param));
			// -1411055453
			SendRaw(-1411055453, raw);
			return 0;
		}
		/// <summary>
		/// GmsvConfirmedItem
		/// </summary>
		public int sendGmsvConfirmedItem(GmsvConfirmedItem param)
		{
			// A fresh byte array is produced on each call, so sending the same param twice encodes
			// it twice and sends two frames.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvConfirmedItem(param));
			// -891222707
			SendRaw(-891222707, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSyncEquipmentSlotNo
		/// </summary>
		public int sendGmsvSyncEquipmentSlotNo(GmsvSyncEquipmentSlotNo param)
		{
			// The slot number travels inside the encoded param. The integer given to SendRaw is
			// the fixed constant for this method, not the slot.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSyncEquipmentSlotNo(param));
			// -686376990
			SendRaw(-686376990, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSellEquipments
		/// </summary>
		public int sendGmsvSellEquipments(GmsvSellEquipments param)
		{
			// Selling several equipments is one message whose contents come from param. Nothing
			// here splits it into separate frames.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSellEquipments(param));
			// -686193094
			SendRaw(-686193094, raw);
			return 0;
		}
		/// <summary>
		/// GmsvInquireCostToExpandBagRequest
		/// </summary>
		public int sendGmsvInquireCostToExpandBagRequest(GmsvInquireCostToExpandBagRequest param)
		{
			// The cost inquiry and the expansion request are distinct messages. Sending the
			// inquiry does not trigger the expansion from this code.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvInquireCostToExpandBagRequest(param));
			// -1001101303
			SendRaw(-1001101303, raw);
			return 0;
		}
		/// <summary>
		/// GmsvExpandBagCapacityRequest
		/// </summary>
		public int sendGmsvExpandBagCapacityRequest(GmsvExpandBagCapacityRequest param)
		{
			// Same sequence as the inquiry above but with its own Box_ helper and constant. Mixing
			// up the two helpers would send the wrong payload under the right constant.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvExpandBagCapacityRequest(param));
			// -914318885
			SendRaw(-914318885, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptableQuestListRequest
		/// </summary>
		public int sendGmsvAcceptableQuestListRequest(GmsvAcceptableQuestListRequest param)
		{
			// The plain list request and its ForCache variant below use different message types.
			// Which one a caller uses is the only difference this class sees.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptableQuestListRequest(param));
			// -788948917
			SendRaw(-788948917, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptableQuestListRequestForCache
		/// </summary>
		public int sendGmsvAcceptableQuestListRequestForCache(GmsvAcceptableQuestListRequestForCache param)
		{
			// The ForCache variant is encoded and sent exactly like the plain request. Any caching
			// behaviour lives outside these methods.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptableQuestListRequestForCache(param));
			// -369715125
			SendRaw(-369715125, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptedQuestListRequest
		/// </summary>
		public int sendGmsvAcceptedQuestListRequest(GmsvAcceptedQuestListRequest param)
		{
			// The accepted-quest list pair mirrors the acceptable-quest pair above: one plain
			// request and one ForCache variant, each with its own constant.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptedQuestListRequest(param));
			// -641443480
			SendRaw(-641443480, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptedQuestListRequestForCache
		/// </summary>
		public int sendGmsvAcceptedQuestListRequestForCache(GmsvAcceptedQuestListRequestForCache param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptedQuestListRequestForCache(param));
			// -536635032
			SendRaw(-536635032, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptQuest
		/// </summary>
		public int sendGmsvAcceptQuest(GmsvAcceptQuest param)
		{
			// Accepting, abandoning and claiming rewards for quests are independent sends. This
			// code enforces no order between them.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptQuest(param));
			// 1890403552
			SendRaw(1890403552, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAbandonQuest
		/// </summary>
		public int sendGmsvAbandonQuest(GmsvAbandonQuest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAbandonQuest(param));
			// -516881184
			SendRaw(-516881184, raw);
			return 0;
		}
		/// <summary>
		/// GmsvReceiveQuestReward
		/// </summary>
		public int sendGmsvReceiveQuestReward(GmsvReceiveQuestReward param)
		{
			// The reward claim carries only param. Reward contents are not computed or checked on
			// this side.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvReceiveQuestReward(param));
			// -519438720
			SendRaw(-519438720, raw);
			return 0;
		}
		/// <summary>
		/// GmsvQuestClearFlagRequestForCache
		/// </summary>
		public int sendGmsvQuestClearFlagRequestForCache(GmsvQuestClearFlagRequestForCache param)
		{
			// Another ForCache message. It shares the same fixed pattern, so a change to how one
			// of these frames is built has to be repeated by hand in each method.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvQuestClearFlagRequestForCache(param));
			// -991457553
			SendRaw(-991457553, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTutorialCompletionReport
		/// </summary>
		public int sendGmsvTutorialCompletionReport(GmsvTutorialCompletionReport param)
		{
			// The tutorial completion report is fire-and-forget from this method's point of view,
			// since the return value is 0 regardless.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTutorialCompletionReport(param));
			// -673858338
			SendRaw(-673858338, raw);
			return 0;
		}
		/// <summary>
		/// GmsvDroppedTreasureBoxesRequest
		/// </summary>
		public int sendGmsvDroppedTreasureBoxesRequest(GmsvDroppedTreasureBoxesRequest param)
		{
			// Dropped and held treasure boxes are queried by two separate message types, so a
			// caller wanting both lists sends two frames.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvDroppedTreasureBoxesRequest(param));
			// -689501555
			SendRaw(-689501555, raw);
			return 0;
		}
		/// <summary>
		/// GmsvHavingTreasureBoxesRequest
		/// </summary>
		public int sendGmsvHavingTreasureBoxesRequest(GmsvHavingTreasureBoxesRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvHavingTreasureBoxesRequest(param));
			// -527992964
			SendRaw(-527992964, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckTemporaryTreasureStorageRequest
		/// </summary>
		public int sendGmsvCheckTemporaryTreasureStorageRequest(GmsvCheckTemporaryTreasureStorageRequest param)
		{
			// The check request here and the check notification further down are different message
			// types with different constants, even though their names share a stem.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckTemporaryTreasureStorageRequest(param));
			// 1105218772
			SendRaw(1105218772, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSellOrGetTreasureRequest
		/// </summary>
		public int sendGmsvSellOrGetTreasureRequest(GmsvSellOrGetTreasureRequest param)
		{
			// One message covers both selling and taking treasure. Which action is meant must be
			// carried inside param, because the constant is fixed per method.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSellOrGetTreasureRequest(param));
			// -850880293
			SendRaw(-850880293, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckTemporaryTreasureStorageNotification
		/// </summary>
		public int sendGmsvCheckTemporaryTreasureStorageNotification(GmsvCheckTemporaryTreasureStorageNotification param)
		{
			// Despite the Notification name, it is sent the same way as the requests, via SendRaw
			// with its own constant.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckTemporaryTreasureStorageNotification(param));
			// -1753722042
			SendRaw(-1753722042, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGetTreasureEquipmentDetailRequest
		/// </summary>
		public int sendGmsvGetTreasureEquipmentDetailRequest(GmsvGetTreasureEquipmentDetailRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGetTreasureEquipmentDetailRequest(param));
			// -1103730097
			SendRaw(-1103730097, raw);
			return 0;
		}
		/// <summary>
		/// GmsvOpenTreasureBoxRequest
		/// </summary>
		public int sendGmsvOpenTreasureBoxRequest(GmsvOpenTreasureBoxRequest param)
		{
			// Opening, pricing and selling treasure boxes are three separate sends. Pricing is not
			// a precondition enforced by this code.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvOpenTreasureBoxRequest(param));
			// -702674528
			SendRaw(-702674528, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCalculateTreasureBoxPriceRequest
		/// </summary>
		public int sendGmsvCalculateTreasureBoxPriceRequest(GmsvCalculateTreasureBoxPriceRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCalculateTreasureBoxPriceRequest(param));
			// -732089893
			SendRaw(-732089893, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSellTreasureBoxRequest
		/// </summary>
		public int sendGmsvSellTreasureBoxRequest(GmsvSellTreasureBoxRequest param)
		{
			// The sell request is built from its own Box_ helper. Reusing the open-box helper here
			// would encode the wrong message type.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSellTreasureBoxRequest(param));
			// -702723680
			SendRaw(-702723680, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTreasureBoxContentsRequest
		/// </summary>
		public int sendGmsvTreasureBoxContentsRequest(GmsvTreasureBoxContentsRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTreasureBoxContentsRequest(param));
			// -1333872317
			SendRaw(-1333872317, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTreasureBoxConfirmedCategory
		/// </summary>
		public int sendGmsvTreasureBoxConfirmedCategory(GmsvTreasureBoxConfirmedCategory param)
		{
			// A confirmed category is reported with one frame per call, and repeated calls send
			// repeated frames.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTreasureBoxConfirmedCategory(param));
			// -1328146421
			SendRaw(-1328146421, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestDropItemPickUp
		/// </summary>
		public int sendGmsvRequestDropItemPickUp(GmsvRequestDropItemPickUp param)
		{
			// The drop pickup request is encoded synchronously on the calling thread before
			// SendRaw receives the bytes.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestDropItemPickUp(param));
			// -1235897726
			SendRaw(-1235897726, raw);
			return 0;
		}
		/// <summary>
		/// GmsvFinishWarp
		/// </summary>
		public int sendGmsvFinishWarp(GmsvFinishWarp param)
		{
			// The warp-finished signal carries whatever param holds. The method keeps no flag
			// recording that a warp finished.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvFinishWarp(param));
			// 912188640
			SendRaw(912188640, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestPreloadData
		/// </summary>
		public int sendGmsvRequestPreloadData(GmsvRequestPreloadData param)
		{
			// The preload request follows the standard pattern, and its result arrives, if at all,
			// through a receive path outside this method.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestPreloadData(param));
			// -661324415
			SendRaw(-661324415, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbiesInfoRequest
		/// </summary>
		public int sendGmsvGuildLobbiesInfoRequest(GmsvGuildLobbiesInfoRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbiesInfoRequest(param));
			// -664269163
			SendRaw(-664269163, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbyEntryRequest
		/// </summary>
		public int sendGmsvGuildLobbyEntryRequest(GmsvGuildLobbyEntryRequest param)
		{
			// Lobby entry is a single send. Nothing here checks that the lobby list was requested
			// first.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbyEntryRequest(param));
			// -949597732
			SendRaw(-949597732, raw);
			return 0;
		}
		/// <summary>
		/// GmsvHaveNeedfulStaminaOfSelectedDestination
		/// </summary>
		public int sendGmsvHaveNeedfulStaminaOfSelectedDestination(GmsvHaveNeedfulStaminaOfSelectedDestination param)
		{
			// The dungeon-destination stamina check and its PvP twin below are separate message
			// types rather than one type with a mode field.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDestination(param));
			// -1781044451
			SendRaw(-1781044451, raw);
			return 0;
		}
		/// <summary>
		/// GmsvHaveNeedfulStaminaOfSelectedDestinationPvP
		/// </summary>
		public int sendGmsvHaveNeedfulStaminaOfSelectedDestinationPvP(GmsvHaveNeedfulStaminaOfSelectedDestinationPvP param)
		{
			// The PvP variant differs from the method above only in its Box_ helper and constant,
			// so keep them consistent when editing either.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP(param));
			// -1781041907
			SendRaw(-1781041907, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbyDestinationSelect
		/// </summary>
		public int sendGmsvGuildLobbyDestinationSelect(GmsvGuildLobbyDestinationSelect param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbyDestinationSelect(param));
			// -1105548897
			SendRaw(-1105548897, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbyDestinationSelectPvP
		/// </summary>
		public int sendGmsvGuildLobbyDestinationSelectPvP(GmsvGuildLobbyDestinationSelectPvP param)
		{
			// Destination selection also comes in normal and PvP forms, each with a dedicated
			// helper and constant.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbyDestinationSelectPvP(param));
			// -1084708449
			SendRaw(-1084708449, raw);
			return 0;
		}
		/// <summary>
		/// GmsvResetDestinationAtPartyLobby
		/// </summary>
		public int sendGmsvResetDestinationAtPartyLobby(GmsvResetDestinationAtPartyLobby param)
		{
			// Resetting the destination is its own message. Selecting a new one afterwards is a
			// separate call.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvResetDestinationAtPartyLobby(param));
			// -833744798
			SendRaw(-833744798, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbyBackToGuildRequest
		/// </summary>
		public int sendGmsvGuildLobbyBackToGuildRequest(GmsvGuildLobbyBackToGuildRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbyBackToGuildRequest(param));
			// -1185562063
			SendRaw(-1185562063, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGuildLobbyKickRequest
		/// </summary>
		public int sendGmsvGuildLobbyKickRequest(GmsvGuildLobbyKickRequest param)
		{
			// The kick target is expected inside param. This method passes it through unchanged.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGuildLobbyKickRequest(param));
			// -983210247
			SendRaw(-983210247, raw);
			return 0;
		}
		/// <summary>
		/// GmsvLobbyReadyRequest
		/// </summary>
		public int sendGmsvLobbyReadyRequest(GmsvLobbyReadyRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvLobbyReadyRequest(param));
			// -990367065
			SendRaw(-990367065, raw);
			return 0;
		}
		/// <summary>
		/// GmsvHaveNeedfulStaminaOfSelectedDungeon
		/// </summary>
		public int sendGmsvHaveNeedfulStaminaOfSelectedDungeon(GmsvHaveNeedfulStaminaOfSelectedDungeon param)
		{
			// Stamina for a selected dungeon is checked by a third message type, distinct from the
			// two destination stamina checks above.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedDungeon(param));
			// -174364206
			SendRaw(-174364206, raw);
			return 0;
		}
		/// <summary>
		/// GmsvDungeonLobbyEntryRequest
		/// </summary>
		public int sendGmsvDungeonLobbyEntryRequest(GmsvDungeonLobbyEntryRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvDungeonLobbyEntryRequest(param));
			// -605111823
			SendRaw(-605111823, raw);
			return 0;
		}
		/// <summary>
		/// GmsvJustLookingDungeonRequest
		/// </summary>
		public int sendGmsvJustLookingDungeonRequest(GmsvJustLookingDungeonRequest param)
		{
			// The just-looking request uses its own message type, separate from
			// sendGmsvDungeonLobbyEntryRequest above.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvJustLookingDungeonRequest(param));
			// -1383330395
			SendRaw(-1383330395, raw);
			return 0;
		}
		/// <summary>
		/// GmsvOpenNewDungeonGuideRequest
		/// </summary>
		public int sendGmsvOpenNewDungeonGuideRequest(GmsvOpenNewDungeonGuideRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvOpenNewDungeonGuideRequest(param));
			// -843541697
			SendRaw(-843541697, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestToShowDungeonList
		/// </summary>
		public int sendGmsvRequestToShowDungeonList(GmsvRequestToShowDungeonList param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestToShowDungeonList(param));
			// -772023565
			SendRaw(-772023565, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGoToNextStage
		/// </summary>
		public int sendGmsvGoToNextStage(GmsvGoToNextStage param)
		{
			// Advancing to the next stage is one frame. Repeated calls send repeated requests with
			// no de-duplication here.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGoToNextStage(param));
			// -858028731
			SendRaw(-858028731, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestDungeonRewardItemInfo
		/// </summary>
		public int sendGmsvRequestDungeonRewardItemInfo(GmsvRequestDungeonRewardItemInfo param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestDungeonRewardItemInfo(param));
			// -832648789
			SendRaw(-832648789, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestChangingToHigherClass
		/// </summary>
		public int sendGmsvRequestChangingToHigherClass(GmsvRequestChangingToHigherClass param)
		{
			// The higher-class change request, the eligibility check and the list of changeable
			// classes are independent sends. No ordering is imposed by this class.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestChangingToHigherClass(param));
			// -822904303
			SendRaw(-822904303, raw);
			return 0;
		}
		/// <summary>
		/// GmsvIsPossibleToChangeToHigherClass
		/// </summary>
		public int sendGmsvIsPossibleToChangeToHigherClass(GmsvIsPossibleToChangeToHigherClass param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvIsPossibleToChangeToHigherClass(param));
			// -803639177
			SendRaw(-803639177, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestChangeableHigherClasses
		/// </summary>
		public int sendGmsvRequestChangeableHigherClasses(GmsvRequestChangeableHigherClasses param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestChangeableHigherClasses(param));
			// -801211905
			SendRaw(-801211905, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSameClassChangeTicketRequest
		/// </summary>
		public int sendGmsvSameClassChangeTicketRequest(GmsvSameClassChangeTicketRequest param)
		{
			// Same-class changes can be requested by ticket, by payment, or by VL point through
			// the methods that follow. The chosen method fixes the message type, and param carries
			// the details.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSameClassChangeTicketRequest(param));
			// -1043640704
			SendRaw(-1043640704, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSameClassChangePaymentRequest
		/// </summary>
		public int sendGmsvSameClassChangePaymentRequest(GmsvSameClassChangePaymentRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSameClassChangePaymentRequest(param));
			// -1036213472
			SendRaw(-1036213472, raw);
			return 0;
		}
		/// <summary>
		/// GmsvIsPossibleToChangingSameClass
		/// </summary>
		public int sendGmsvIsPossibleToChangingSameClass(GmsvIsPossibleToChangingSameClass param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvIsPossibleToChangingSameClass(param));
			// -847147401
			SendRaw(-847147401, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTryToSameClassChangeByVLPoint
		/// </summary>
		public int sendGmsvTryToSameClassChangeByVLPoint(GmsvTryToSameClassChangeByVLPoint param)
		{
			// The VL point attempt uses its own message type, so it is not interchangeable with
			// the ticket or payment requests above.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTryToSameClassChangeByVLPoint(param));
			// -1039870315
			SendRaw(-1039870315, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestChangeableSameClasses
		/// </summary>
		public int sendGmsvRequestChangeableSameClasses(GmsvRequestChangeableSameClasses param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestChangeableSameClasses(param));
			// -822919841
			SendRaw(-822919841, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestGachaList
		/// </summary>
		public int sendGmsvRequestGachaList(GmsvRequestGachaList param)
		{
			// Listing and drawing gacha are separate messages. Drawing does not first request the
			// list from this code.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGachaList(param));
			// -983241878
			SendRaw(-983241878, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestGachaDraw
		/// </summary>
		public int sendGmsvRequestGachaDraw(GmsvRequestGachaDraw param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGachaDraw(param));
			// -983241916
			SendRaw(-983241916, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestGachaTutorialDraw
		/// </summary>
		public int sendGmsvRequestGachaTutorialDraw(GmsvRequestGachaTutorialDraw param)
		{
			// The tutorial draw has its own message type rather than a flag on the normal draw
			// request.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGachaTutorialDraw(param));
			// -982797850
			SendRaw(-982797850, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestGachaPaymentRecords
		/// </summary>
		public int sendGmsvRequestGachaPaymentRecords(GmsvRequestGachaPaymentRecords param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGachaPaymentRecords(param));
			// -981443506
			SendRaw(-981443506, raw);
			return 0;
		}
		/// <summary>
		/// GmsvIsGachaTutorialCheckRequest
		/// </summary>
		public int sendGmsvIsGachaTutorialCheckRequest(GmsvIsGachaTutorialCheckRequest param)
		{
			// The tutorial check sends only param and does not read or cache a tutorial state
			// locally.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvIsGachaTutorialCheckRequest(param));
			// -524360909
			SendRaw(-524360909, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGachaEquipmentDetailRequest
		/// </summary>
		public int sendGmsvGachaEquipmentDetailRequest(GmsvGachaEquipmentDetailRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGachaEquipmentDetailRequest(param));
			// -766564850
			SendRaw(-766564850, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRunSynthesisRequest
		/// </summary>
		public int sendGmsvRunSynthesisRequest(GmsvRunSynthesisRequest param)
		{
			// Synthesis runs as a single request frame, and the inputs are whatever Boxers encodes
			// from param.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRunSynthesisRequest(param));
			// -563503848
			SendRaw(-563503848, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRefreshPresentList
		/// </summary>
		public int sendGmsvRefreshPresentList(GmsvRefreshPresentList param)
		{
			// Refreshing the present list and receiving presents are separate sends.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRefreshPresentList(param));
			// -777224098
			SendRaw(-777224098, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestReceivePresent
		/// </summary>
		public int sendGmsvRequestReceivePresent(GmsvRequestReceivePresent param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestReceivePresent(param));
			// -854211616
			SendRaw(-854211616, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestReceiveFullPresentInPage
		/// </summary>
		public int sendGmsvRequestReceiveFullPresentInPage(GmsvRequestReceiveFullPresentInPage param)
		{
			// Receiving a whole page of presents is one message, not a loop of single-present
			// requests.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestReceiveFullPresentInPage(param));
			// -801998048
			SendRaw(-801998048, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckNewPresent
		/// </summary>
		public int sendGmsvCheckNewPresent(GmsvCheckNewPresent param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckNewPresent(param));
			// -647247887
			SendRaw(-647247887, raw);
			return 0;
		}
		/// <summary>
		/// GmsvReferenceVLPointRequest
		/// </summary>
		public int sendGmsvReferenceVLPointRequest(GmsvReferenceVLPointRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvReferenceVLPointRequest(param));
			// -1526403335
			SendRaw(-1526403335, raw);
			return 0;
		}
		/// <summary>
		/// GmsvOpenInvitationCodeWindowRequest
		/// </summary>
		public int sendGmsvOpenInvitationCodeWindowRequest(GmsvOpenInvitationCodeWindowRequest param)
		{
			// Opening the invitation code window, checking a code and inputting a code are three
			// messages, each sent independently.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvOpenInvitationCodeWindowRequest(param));
			// -626470449
			SendRaw(-626470449, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckInvitationCodeRequest
		/// </summary>
		public int sendGmsvCheckInvitationCodeRequest(GmsvCheckInvitationCodeRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckInvitationCodeRequest(param));
			// -598994265
			SendRaw(-598994265, raw);
			return 0;
		}
		/// <summary>
		/// GmsvInputInvitationCodeRequest
		/// </summary>
		public int sendGmsvInputInvitationCodeRequest(GmsvInputInvitationCodeRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvInputInvitationCodeRequest(param));
			// -596127065
			SendRaw(-596127065, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTellEnabledToInputSerialCode
		/// </summary>
		public int sendGmsvTellEnabledToInputSerialCode(GmsvTellEnabledToInputSerialCode param)
		{
			// The serial code pair, telling the server input is enabled and asking it to
			// authenticate, are independent sends with distinct constants.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTellEnabledToInputSerialCode(param));
			// -1184776151
			SendRaw(-1184776151, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestToAuthenticateSerialCode
		/// </summary>
		public int sendGmsvRequestToAuthenticateSerialCode(GmsvRequestToAuthenticateSerialCode param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestToAuthenticateSerialCode(param));
			// -602558566
			SendRaw(-602558566, raw);
			return 0;
		}
		/// <summary>
		/// GmsvTakeLoginBonus
		/// </summary>
		public int sendGmsvTakeLoginBonus(GmsvTakeLoginBonus param)
		{
			// Taking the login bonus is a single frame. Calling it twice sends it twice.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvTakeLoginBonus(param));
			// -794352069
			SendRaw(-794352069, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestPvPCurrentContestPoint
		/// </summary>
		public int sendGmsvRequestPvPCurrentContestPoint(GmsvRequestPvPCurrentContestPoint param)
		{
			// The three PvP queries here are separate message types, so refreshing all of them
			// needs three calls.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestPvPCurrentContestPoint(param));
			// -969664614
			SendRaw(-969664614, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestPvPContestRankingRankers
		/// </summary>
		public int sendGmsvRequestPvPContestRankingRankers(GmsvRequestPvPContestRankingRankers param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestPvPContestRankingRankers(param));
			// -1026377438
			SendRaw(-1026377438, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestPvPRatingPoints
		/// </summary>
		public int sendGmsvRequestPvPRatingPoints(GmsvRequestPvPRatingPoints param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestPvPRatingPoints(param));
			// -1193891530
			SendRaw(-1193891530, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptToReview
		/// </summary>
		public int sendGmsvAcceptToReview(GmsvAcceptToReview param)
		{
			// Accepting to review, showing the review window and requesting the account flag are
			// independent sends.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptToReview(param));
			// -729463245
			SendRaw(-729463245, raw);
			return 0;
		}
		/// <summary>
		/// GmsvShowReviewWindow
		/// </summary>
		public int sendGmsvShowReviewWindow(GmsvShowReviewWindow param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvShowReviewWindow(param));
			// -868693110
			SendRaw(-868693110, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestAccountFlagForReview
		/// </summary>
		public int sendGmsvRequestAccountFlagForReview(GmsvRequestAccountFlagForReview param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestAccountFlagForReview(param));
			// -587427682
			SendRaw(-587427682, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGetMailListRequest
		/// </summary>
		public int sendGmsvGetMailListRequest(GmsvGetMailListRequest param)
		{
			// The mail list, detail, delete and unread-check requests each carry only their own
			// param.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGetMailListRequest(param));
			// -1055055661
			SendRaw(-1055055661, raw);
			return 0;
		}
		/// <summary>
		/// GmsvGetMailDetailRequest
		/// </summary>
		public int sendGmsvGetMailDetailRequest(GmsvGetMailDetailRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvGetMailDetailRequest(param));
			// -841124420
			SendRaw(-841124420, raw);
			return 0;
		}
		/// <summary>
		/// GmsvDeleteMailRequest
		/// </summary>
		public int sendGmsvDeleteMailRequest(GmsvDeleteMailRequest param)
		{
			// Deletion is sent as is. Nothing on this side removes the mail from any local list.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvDeleteMailRequest(param));
			// -1042369881
			SendRaw(-1042369881, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckHasAnyUnreadMailsRequest
		/// </summary>
		public int sendGmsvCheckHasAnyUnreadMailsRequest(GmsvCheckHasAnyUnreadMailsRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckHasAnyUnreadMailsRequest(param));
			// -1024042642
			SendRaw(-1024042642, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestGreetingPoint
		/// </summary>
		public int sendGmsvRequestGreetingPoint(GmsvRequestGreetingPoint param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestGreetingPoint(param));
			// -645573679
			SendRaw(-645573679, raw);
			return 0;
		}
		/// <summary>
		/// GmsvEnterToPartyLobby
		/// </summary>
		public int sendGmsvEnterToPartyLobby(GmsvEnterToPartyLobby param)
		{
			// Entering the party lobby is a single send, and the invitation methods below do not
			// depend on it inside this class.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvEnterToPartyLobby(param));
			// -417525198
			SendRaw(-417525198, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestToPossibleInvitedGuildMembers
		/// </summary>
		public int sendGmsvRequestToPossibleInvitedGuildMembers(GmsvRequestToPossibleInvitedGuildMembers param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestToPossibleInvitedGuildMembers(param));
			// 1205380605
			SendRaw(1205380605, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers
		/// </summary>
		public int sendGmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers param)
		{
			// Guild-member and non-guild-friend invitation candidates are fetched with two
			// different messages.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(param));
			// -1166894565
			SendRaw(-1166894565, raw);
			return 0;
		}
		/// <summary>
		/// GmsvInviteToParty
		/// </summary>
		public int sendGmsvInviteToParty(GmsvInviteToParty param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvInviteToParty(param));
			// -601717415
			SendRaw(-601717415, raw);
			return 0;
		}
		/// <summary>
		/// GmsvInviteAutomaticToParty
		/// </summary>
		public int sendGmsvInviteAutomaticToParty(GmsvInviteAutomaticToParty param)
		{
			// Automatic invitation has its own message type, distinct from the manual invite
			// above.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvInviteAutomaticToParty(param));
			// -831761790
			SendRaw(-831761790, raw);
			return 0;
		}
		/// <summary>
		/// GmsvRequestInvitationToMe
		/// </summary>
		public int sendGmsvRequestInvitationToMe(GmsvRequestInvitationToMe param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvRequestInvitationToMe(param));
			// -546987035
			SendRaw(-546987035, raw);
			return 0;
		}
		/// <summary>
		/// GmsvAcceptInvitation
		/// </summary>
		public int sendGmsvAcceptInvitation(GmsvAcceptInvitation param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvAcceptInvitation(param));
			// -794997934
			SendRaw(-794997934, raw);
			return 0;
		}
		/// <summary>
		/// GmsvWarpToPartyLobbyWithAcceptance
		/// </summary>
		public int sendGmsvWarpToPartyLobbyWithAcceptance(GmsvWarpToPartyLobbyWithAcceptance param)
		{
			// Warping with acceptance is a separate message from accepting an invitation. A caller
			// needing both sends both.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvWarpToPartyLobbyWithAcceptance(param));
			// -1054479885
			SendRaw(-1054479885, raw);
			return 0;
		}
		/// <summary>
		/// GmsvKickFromPartyLobby
		/// </summary>
		public int sendGmsvKickFromPartyLobby(GmsvKickFromPartyLobby param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvKickFromPartyLobby(param));
			// -592830467
			SendRaw(-592830467, raw);
			return 0;
		}
		/// <summary>
		/// GmsvChangePartyLeader
		/// </summary>
		public int sendGmsvChangePartyLeader(GmsvChangePartyLeader param)
		{
			// Leadership changes are carried in param and encoded in the same way as the other
			// lobby messages.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvChangePartyLeader(param));
			// -1082076705
			SendRaw(-1082076705, raw);
			return 0;
		}
		/// <summary>
		/// GmsvLeaveAtPartyLobby
		/// </summary>
		public int sendGmsvLeaveAtPartyLobby(GmsvLeaveAtPartyLobby param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvLeaveAtPartyLobby(param));
			// -421187022
			SendRaw(-421187022, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckStaminaOfSelectedDestination
		/// </summary>
		public int sendGmsvCheckStaminaOfSelectedDestination(GmsvCheckStaminaOfSelectedDestination param)
		{
			// This destination stamina check and its PvP twin below are another pair, separate
			// from the guild-lobby stamina checks near the top.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckStaminaOfSelectedDestination(param));
			// -634813041
			SendRaw(-634813041, raw);
			return 0;
		}
		/// <summary>
		/// GmsvCheckStaminaOfSelectedDestinationPvP
		/// </summary>
		public int sendGmsvCheckStaminaOfSelectedDestinationPvP(GmsvCheckStaminaOfSelectedDestinationPvP param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvCheckStaminaOfSelectedDestinationPvP(param));
			// 698975631
			SendRaw(698975631, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSelectDestinationAtPartyLobby
		/// </summary>
		public int sendGmsvSelectDestinationAtPartyLobby(GmsvSelectDestinationAtPartyLobby param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSelectDestinationAtPartyLobby(param));
			// -628171707
			SendRaw(-628171707, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSelectPvPAtPartyLobby
		/// </summary>
		public int sendGmsvSelectPvPAtPartyLobby(GmsvSelectPvPAtPartyLobby param)
		{
			// Selecting PvP at the party lobby has its own message type rather than reusing the
			// destination selection above.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSelectPvPAtPartyLobby(param));
			// -1316790051
			SendRaw(-1316790051, raw);
			return 0;
		}
		/// <summary>
		/// GmsvReadyToStartFromPartyLobby
		/// </summary>
		public int sendGmsvReadyToStartFromPartyLobby(GmsvReadyToStartFromPartyLobby param)
		{
			// The readiness signal carries only param. This method tracks no ready state.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvReadyToStartFromPartyLobby(param));
			// -544510002
			SendRaw(-544510002, raw);
			return 0;
		}
		/// <summary>
		/// GmsvSendFriendRequest
		/// </summary>
		public int sendGmsvSendFriendRequest(GmsvSendFriendRequest param)
		{
			// Sending, declining and registering friend requests are three independent messages.
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvSendFriendRequest(param));
			// -1049062745
			SendRaw(-1049062745, raw);
			return 0;
		}
		/// <summary>
		/// GmsvDeclineFriendRequest
		/// </summary>
		public int sendGmsvDeclineFriendRequest(GmsvDeclineFriendRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvDeclineFriendRequest(param));
			// -740321868
			SendRaw(-740321868, raw);
			return 0;
		}
		/// <summary>
		/// GmsvFriendRegistrationRequest
		/// </summary>
		public int sendGmsvFriendRegistrationRequest(GmsvFriendRegistrationRequest param)
		{
			byte[] raw = MsgPackEncoder.Encode(
				Boxers.Box_GmsvFriendRegistrationRequest(param));
			// -523842084
			SendRaw(-523842084, raw);
			// Like every send here, the 0 returned does not reflect whether the friend
			// registration frame was delivered.
			return 0;
		}
	}
}
