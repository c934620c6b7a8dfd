/*
 * Converts each incoming IDecoded value into a typed message object and passes it to two receivers
 * in a fixed order. For each message kind there is a protected virtual hook that returns 0 unless
 * a subclass overrides it. There is also a private static dispatcher that takes the client
 * instance and the decoded value. The dispatcher calls the matching Boxers.Unbox_ method into a
 * local, raises the matching OnRecv delegate if anything is attached, and then returns whatever
 * the virtual hook returns. Because every dispatcher has the same shape (instance and IDecoded in,
 * int out), one delegate type can refer to any of them.
 */
using SolteRex;

namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{
		// GmsvInvitationToMe
		protected virtual int recvGmsvInvitationToMe(GmsvInvitationToMe param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvInvitationToMe. With no subscriber and no override it returns 0: the
		/// delegate is skipped when null, and the base hook returns 0.
		/// </summary>
		private static int recvGmsvInvitationToMe(CGmClCliBase self, IDecoded v)
		{
			// The local is not initialized here. The out parameter of the unbox call assigns it,
			// which is why the compiler accepts its later use.
			GmsvInvitationToMe a;
			Boxers.Unbox_GmsvInvitationToMe(out a, v);
			// Subscribers run before the virtual hook, so an override always sees the message
			// after the delegate handlers have finished.
			if (self.OnRecvGmsvInvitationToMe != null) self.OnRecvGmsvInvitationToMe(a);
			// The hook's int becomes the dispatcher's result. For example, an override that
			// returns 1 makes this dispatcher return 1, even though the delegate ran first.
			return self.recvGmsvInvitationToMe(a);
		}

		// GmsvAcceptInvitationResult
		protected virtual int recvGmsvAcceptInvitationResult(GmsvAcceptInvitationResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvAcceptInvitationResult. If the unbox call throws, neither the
		/// delegate nor the hook is reached, because both come after it.
		/// </summary>
		private static int recvGmsvAcceptInvitationResult(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptInvitationResult a;
			Boxers.Unbox_GmsvAcceptInvitationResult(out a, v);
			// If a delegate handler throws, the exception leaves this method before the hook on
			// the next line is called.
			if (self.OnRecvGmsvAcceptInvitationResult != null) self.OnRecvGmsvAcceptInvitationResult(a);
			return self.recvGmsvAcceptInvitationResult(a);
		}

		// GmsvResultToKickFromPartyLobby
		protected virtual int recvGmsvResultToKickFromPartyLobby(GmsvResultToKickFromPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToKickFromPartyLobby. The instance is passed in as self because
		/// a static method has no this.
		/// </summary>
		private static int recvGmsvResultToKickFromPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToKickFromPartyLobby a;
			Boxers.Unbox_GmsvResultToKickFromPartyLobby(out a, v);
			if (self.OnRecvGmsvResultToKickFromPartyLobby != null) self.OnRecvGmsvResultToKickFromPartyLobby(a);
			// Calling through self runs the most derived override of the hook, not the base
			// version that returns 0.
			return self.recvGmsvResultToKickFromPartyLobby(a);
		}

		// GmsvResultToSelectDestinationAtPartyLobby
		protected virtual int recvGmsvResultToSelectDestinationAtPartyLobby(GmsvResultToSelectDestinationAtPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToSelectDestinationAtPartyLobby. It follows the unbox, notify,
		/// hook order shared by every dispatcher here.
		/// </summary>
		private static int recvGmsvResultToSelectDestinationAtPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToSelectDestinationAtPartyLobby a;
			// The unbox method must match the message kind. What happens when a decoded value of
			// another kind is passed in is decided by Boxers, not here.
			Boxers.Unbox_GmsvResultToSelectDestinationAtPartyLobby(out a, v);
			if (self.OnRecvGmsvResultToSelectDestinationAtPartyLobby != null) self.OnRecvGmsvResultToSelectDestinationAtPartyLobby(a);
			return self.recvGmsvResultToSelectDestinationAtPartyLobby(a);
		}

		// GmsvKickedFromPartyLobby
		protected virtual int recvGmsvKickedFromPartyLobby(GmsvKickedFromPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvKickedFromPartyLobby. Both receivers get the same local a, so if the
		/// message type is a class, changes a subscriber makes are visible to the hook.
		/// </summary>
		private static int recvGmsvKickedFromPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvKickedFromPartyLobby a;
			Boxers.Unbox_GmsvKickedFromPartyLobby(out a, v);
			if (self.OnRecvGmsvKickedFromPartyLobby != null) self.OnRecvGmsvKickedFromPartyLobby(a);
			return self.recvGmsvKickedFromPartyLobby(a);
		}

		// GmsvpartyLobbyMemberStatus
		protected virtual int recvGmsvpartyLobbyMemberStatus(GmsvpartyLobbyMemberStatus param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvpartyLobbyMemberStatus. The delegate, the hook and the unbox method
		/// all use this exact spelling with a lowercase p, so a rename must change all three.
		/// </summary>
		private static int recvGmsvpartyLobbyMemberStatus(CGmClCliBase self, IDecoded v)
		{
			GmsvpartyLobbyMemberStatus a;
			Boxers.Unbox_GmsvpartyLobbyMemberStatus(out a, v);
			// The null test makes an unattached delegate a normal case, not an error. The hook
			// still runs and decides the return value.
			if (self.OnRecvGmsvpartyLobbyMemberStatus != null) self.OnRecvGmsvpartyLobbyMemberStatus(a);
			return self.recvGmsvpartyLobbyMemberStatus(a);
		}

		// GmsvResultToReadyToStartFromPartyLobby
		protected virtual int recvGmsvResultToReadyToStartFromPartyLobby(GmsvResultToReadyToStartFromPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToReadyToStartFromPartyLobby. Only the hook's value is
		/// returned; nothing the delegate does affects it.
		/// </summary>
		private static int recvGmsvResultToReadyToStartFromPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToReadyToStartFromPartyLobby a;
			Boxers.Unbox_GmsvResultToReadyToStartFromPartyLobby(out a, v);
			if (self.OnRecvGmsvResultToReadyToStartFromPartyLobby != null) self.OnRecvGmsvResultToReadyToStartFromPartyLobby(a);
			return self.recvGmsvResultToReadyToStartFromPartyLobby(a);
		}

		// GmsvResultToStartFromPartyLobby
		protected virtual int recvGmsvResultToStartFromPartyLobby(GmsvResultToStartFromPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToStartFromPartyLobby. It unboxes into a, raises the delegate
		/// if set, then returns the hook result.
		/// </summary>
		private static int recvGmsvResultToStartFromPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToStartFromPartyLobby a;
			Boxers.Unbox_GmsvResultToStartFromPartyLobby(out a, v);
			if (self.OnRecvGmsvResultToStartFromPartyLobby != null) self.OnRecvGmsvResultToStartFromPartyLobby(a);
			return self.recvGmsvResultToStartFromPartyLobby(a);
		}

		// GmsvPvPMatchTimeNotifyForPartyLobby
		protected virtual int recvGmsvPvPMatchTimeNotifyForPartyLobby(GmsvPvPMatchTimeNotifyForPartyLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvPvPMatchTimeNotifyForPartyLobby. A subclass can take this data by
		/// overriding the virtual hook above instead of attaching to the delegate.
		/// </summary>
		private static int recvGmsvPvPMatchTimeNotifyForPartyLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvPvPMatchTimeNotifyForPartyLobby a;
			Boxers.Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out a, v);
			if (self.OnRecvGmsvPvPMatchTimeNotifyForPartyLobby != null) self.OnRecvGmsvPvPMatchTimeNotifyForPartyLobby(a);
			return self.recvGmsvPvPMatchTimeNotifyForPartyLobby(a);
		}

		// GmsvSendFriendRequestResult
		protected virtual int recvGmsvSendFriendRequestResult(GmsvSendFriendRequestResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSendFriendRequestResult. The decoded value v is used only by the
		/// unbox call and is never handed to either receiver.
		/// </summary>
		private static int recvGmsvSendFriendRequestResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSendFriendRequestResult a;
			Boxers.Unbox_GmsvSendFriendRequestResult(out a, v);
			// Attached handlers receive the typed a, never the raw IDecoded.
			if (self.OnRecvGmsvSendFriendRequestResult != null) self.OnRecvGmsvSendFriendRequestResult(a);
			return self.recvGmsvSendFriendRequestResult(a);
		}

		// GmsvDeclineFriendRequestResult
		protected virtual int recvGmsvDeclineFriendRequestResult(GmsvDeclineFriendRequestResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvDeclineFriendRequestResult. A second message of the same kind runs
		/// all three steps again with a fresh local; nothing is carried over from the first.
		/// </summary>
		private static int recvGmsvDeclineFriendRequestResult(CGmClCliBase self, IDecoded v)
		{
			GmsvDeclineFriendRequestResult a;
			Boxers.Unbox_GmsvDeclineFriendRequestResult(out a, v);
			if (self.OnRecvGmsvDeclineFriendRequestResult != null) self.OnRecvGmsvDeclineFriendRequestResult(a);
			return self.recvGmsvDeclineFriendRequestResult(a);
		}

		// GmsvFriendRegistrationResult
		protected virtual int recvGmsvFriendRegistrationResult(GmsvFriendRegistrationResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvFriendRegistrationResult. Apart from the delegate read and the
		/// virtual call, it reads and writes no instance state.
		/// </summary>
		private static int recvGmsvFriendRegistrationResult(CGmClCliBase self, IDecoded v)
		{
			GmsvFriendRegistrationResult a;
			Boxers.Unbox_GmsvFriendRegistrationResult(out a, v);
			if (self.OnRecvGmsvFriendRegistrationResult != null) self.OnRecvGmsvFriendRegistrationResult(a);
			return self.recvGmsvFriendRegistrationResult(a);
		}

		// GmsvRemoveFriendRequestResult
		protected virtual int recvGmsvRemoveFriendRequestResult(GmsvRemoveFriendRequestResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvRemoveFriendRequestResult. The hook returns 0 by default, so a caller
		/// checking the result sees 0 unless an override returns something else.
		/// </summary>
		private static int recvGmsvRemoveFriendRequestResult(CGmClCliBase self, IDecoded v)
		{
			GmsvRemoveFriendRequestResult a;
			Boxers.Unbox_GmsvRemoveFriendRequestResult(out a, v);
			if (self.OnRecvGmsvRemoveFriendRequestResult != null) self.OnRecvGmsvRemoveFriendRequestResult(a);
			return self.recvGmsvRemoveFriendRequestResult(a);
		}

		// GmsvSyncRelations
		protected virtual int recvGmsvSyncRelations(GmsvSyncRelations param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSyncRelations. It uses the same unbox, notify and hook sequence as
		/// the friend handlers around it.
		/// </summary>
		private static int recvGmsvSyncRelations(CGmClCliBase self, IDecoded v)
		{
			GmsvSyncRelations a;
			Boxers.Unbox_GmsvSyncRelations(out a, v);
			if (self.OnRecvGmsvSyncRelations != null) self.OnRecvGmsvSyncRelations(a);
			// The hook call is returned directly, so no work happens in this method after the
			// override finishes.
			return self.recvGmsvSyncRelations(a);
		}

		// GmsvFriendRequestList
		protected virtual int recvGmsvFriendRequestList(GmsvFriendRequestList param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvFriendRequestList. If several handlers are combined in the delegate,
		/// invoking it runs them all in the order they were combined, and only then is the hook
		/// called.
		/// </summary>
		private static int recvGmsvFriendRequestList(CGmClCliBase self, IDecoded v)
		{
			GmsvFriendRequestList a;
			Boxers.Unbox_GmsvFriendRequestList(out a, v);
			if (self.OnRecvGmsvFriendRequestList != null) self.OnRecvGmsvFriendRequestList(a);
			return self.recvGmsvFriendRequestList(a);
		}

		// GmsvFriendList
		protected virtual int recvGmsvFriendList(GmsvFriendList param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvFriendList. Whatever the message carries reaches receivers only
		/// through a; nothing here inspects it, including whether it is empty.
		/// </summary>
		private static int recvGmsvFriendList(CGmClCliBase self, IDecoded v)
		{
			GmsvFriendList a;
			Boxers.Unbox_GmsvFriendList(out a, v);
			if (self.OnRecvGmsvFriendList != null) self.OnRecvGmsvFriendList(a);
			return self.recvGmsvFriendList(a);
		}

		// GmsvToBeFoundInvitationCodeResult
		protected virtual int recvGmsvToBeFoundInvitationCodeResult(GmsvToBeFoundInvitationCodeResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvToBeFoundInvitationCodeResult. It runs on whichever thread calls it,
		/// and so do the delegate handlers and the hook it invokes.
		/// </summary>
		private static int recvGmsvToBeFoundInvitationCodeResult(CGmClCliBase self, IDecoded v)
		{
			GmsvToBeFoundInvitationCodeResult a;
			Boxers.Unbox_GmsvToBeFoundInvitationCodeResult(out a, v);
			if (self.OnRecvGmsvToBeFoundInvitationCodeResult != null) self.OnRecvGmsvToBeFoundInvitationCodeResult(a);
			return self.recvGmsvToBeFoundInvitationCodeResult(a);
		}

		// GmsvCharacterStorageEquipments
		protected virtual int recvGmsvCharacterStorageEquipments(GmsvCharacterStorageEquipments param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvCharacterStorageEquipments. The unbox call assigns the out local
		/// before any receiver sees it.
		/// </summary>
		private static int recvGmsvCharacterStorageEquipments(CGmClCliBase self, IDecoded v)
		{
			GmsvCharacterStorageEquipments a;
			Boxers.Unbox_GmsvCharacterStorageEquipments(out a, v);
			if (self.OnRecvGmsvCharacterStorageEquipments != null) self.OnRecvGmsvCharacterStorageEquipments(a);
			return self.recvGmsvCharacterStorageEquipments(a);
		}

		// GmsvCompleteSyncStorageEquipments
		protected virtual int recvGmsvCompleteSyncStorageEquipments(GmsvCompleteSyncStorageEquipments param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvCompleteSyncStorageEquipments. It goes through the same three steps
		/// as the storage equipment dispatcher before it; this code does not fix any order between
		/// the two kinds.
		/// </summary>
		private static int recvGmsvCompleteSyncStorageEquipments(CGmClCliBase self, IDecoded v)
		{
			GmsvCompleteSyncStorageEquipments a;
			Boxers.Unbox_GmsvCompleteSyncStorageEquipments(out a, v);
			if (self.OnRecvGmsvCompleteSyncStorageEquipments != null) self.OnRecvGmsvCompleteSyncStorageEquipments(a);
			return self.recvGmsvCompleteSyncStorageEquipments(a);
		}

		// GmsvFailToLoadCharacterStorage
		protected virtual int recvGmsvFailToLoadCharacterStorage(GmsvFailToLoadCharacterStorage param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvFailToLoadCharacterStorage. This failure arrives as an ordinary
		/// message and reaches receivers the same way a success would; no exception is raised for
		/// it here.
		/// </summary>
		private static int recvGmsvFailToLoadCharacterStorage(CGmClCliBase self, IDecoded v)
		{
			GmsvFailToLoadCharacterStorage a;
			Boxers.Unbox_GmsvFailToLoadCharacterStorage(out a, v);
			if (self.OnRecvGmsvFailToLoadCharacterStorage != null) self.OnRecvGmsvFailToLoadCharacterStorage(a);
			return self.recvGmsvFailToLoadCharacterStorage(a);
		}

		// GmsvInquireCostToExpandStorageResult
		protected virtual int recvGmsvInquireCostToExpandStorageResult(GmsvInquireCostToExpandStorageResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvInquireCostToExpandStorageResult. The hook's int is returned
		/// unchanged.
		/// </summary>
		private static int recvGmsvInquireCostToExpandStorageResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquireCostToExpandStorageResult a;
			Boxers.Unbox_GmsvInquireCostToExpandStorageResult(out a, v);
			if (self.OnRecvGmsvInquireCostToExpandStorageResult != null) self.OnRecvGmsvInquireCostToExpandStorageResult(a);
			return self.recvGmsvInquireCostToExpandStorageResult(a);
		}

		// GmsvExpandStorageCapacityResult
		protected virtual int recvGmsvExpandStorageCapacityResult(GmsvExpandStorageCapacityResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvExpandStorageCapacityResult. When both a subscriber and an override
		/// are present, the subscriber runs first and the override's value is returned.
		/// </summary>
		private static int recvGmsvExpandStorageCapacityResult(CGmClCliBase self, IDecoded v)
		{
			GmsvExpandStorageCapacityResult a;
			Boxers.Unbox_GmsvExpandStorageCapacityResult(out a, v);
			if (self.OnRecvGmsvExpandStorageCapacityResult != null) self.OnRecvGmsvExpandStorageCapacityResult(a);
			return self.recvGmsvExpandStorageCapacityResult(a);
		}

		// GmsvSellInStorageItemsResult
		protected virtual int recvGmsvSellInStorageItemsResult(GmsvSellInStorageItemsResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSellInStorageItemsResult. Being private, it can be named only from
		/// inside CGmClCliBase, including its other partial declarations.
		/// </summary>
		private static int recvGmsvSellInStorageItemsResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSellInStorageItemsResult a;
			Boxers.Unbox_GmsvSellInStorageItemsResult(out a, v);
			if (self.OnRecvGmsvSellInStorageItemsResult != null) self.OnRecvGmsvSellInStorageItemsResult(a);
			return self.recvGmsvSellInStorageItemsResult(a);
		}

		// GmsvResultOfSameGuildPlayers
		protected virtual int recvGmsvResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultOfSameGuildPlayers. An override of its hook applies to every
		/// message of this kind that the instance dispatches.
		/// </summary>
		private static int recvGmsvResultOfSameGuildPlayers(CGmClCliBase self, IDecoded v)
		{
			GmsvResultOfSameGuildPlayers a;
			Boxers.Unbox_GmsvResultOfSameGuildPlayers(out a, v);
			if (self.OnRecvGmsvResultOfSameGuildPlayers != null) self.OnRecvGmsvResultOfSameGuildPlayers(a);
			return self.recvGmsvResultOfSameGuildPlayers(a);
		}

		// GmsvFailToEnterToPvPLobby
		protected virtual int recvGmsvFailToEnterToPvPLobby(GmsvFailToEnterToPvPLobby param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvFailToEnterToPvPLobby. It is handled like the result messages: unbox,
		/// notify, then return the hook result.
		/// </summary>
		private static int recvGmsvFailToEnterToPvPLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvFailToEnterToPvPLobby a;
			Boxers.Unbox_GmsvFailToEnterToPvPLobby(out a, v);
			if (self.OnRecvGmsvFailToEnterToPvPLobby != null) self.OnRecvGmsvFailToEnterToPvPLobby(a);
			return self.recvGmsvFailToEnterToPvPLobby(a);
		}

		// GmsvAnnouncementSchedule
		protected virtual int recvGmsvAnnouncementSchedule(GmsvAnnouncementSchedule param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvAnnouncementSchedule. The static method keeps nothing between calls,
		/// so each message is handled using only what a carries.
		/// </summary>
		private static int recvGmsvAnnouncementSchedule(CGmClCliBase self, IDecoded v)
		{
			GmsvAnnouncementSchedule a;
			Boxers.Unbox_GmsvAnnouncementSchedule(out a, v);
			if (self.OnRecvGmsvAnnouncementSchedule != null) self.OnRecvGmsvAnnouncementSchedule(a);
			return self.recvGmsvAnnouncementSchedule(a);
		}

		// GmsvSyncSubEquipments
		protected virtual int recvGmsvSyncSubEquipments(GmsvSyncSubEquipments param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSyncSubEquipments. It and the equip, swap and remove result
		/// dispatchers after it differ only in their message type.
		/// </summary>
		private static int recvGmsvSyncSubEquipments(CGmClCliBase self, IDecoded v)
		{
			GmsvSyncSubEquipments a;
			Boxers.Unbox_GmsvSyncSubEquipments(out a, v);
			if (self.OnRecvGmsvSyncSubEquipments != null) self.OnRecvGmsvSyncSubEquipments(a);
			return self.recvGmsvSyncSubEquipments(a);
		}

		// GmsvResultOfEquipSubEquipment
		protected virtual int recvGmsvResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment param) { return 0; }
		private static int recvGmsvResultOfEquipSubEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvResultOfEquipSubEquipment a;
			Boxers.Unbox_GmsvResultOfEquipSubEquipment(out a, v);
			// Handlers attached here receive only the equip result message. GmsvSyncSubEquipments
			// messages go through their own delegate above.
			if (self.OnRecvGmsvResultOfEquipSubEquipment != null) self.OnRecvGmsvResultOfEquipSubEquipment(a);
			return self.recvGmsvResultOfEquipSubEquipment(a);
		}

		// GmsvResultOfSwapSubEquipment
		protected virtual int recvGmsvResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultOfSwapSubEquipment. An override of the hook should not assume
		/// the delegate is set; the dispatcher skips a null delegate and carries on.
		/// </summary>
		private static int recvGmsvResultOfSwapSubEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvResultOfSwapSubEquipment a;
			Boxers.Unbox_GmsvResultOfSwapSubEquipment(out a, v);
			if (self.OnRecvGmsvResultOfSwapSubEquipment != null) self.OnRecvGmsvResultOfSwapSubEquipment(a);
			return self.recvGmsvResultOfSwapSubEquipment(a);
		}

		// GmsvResultOfRemoveSubEquipment
		protected virtual int recvGmsvResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultOfRemoveSubEquipment. The local a exists only for this call, so
		/// a receiver that needs the message later must keep its own reference.
		/// </summary>
		private static int recvGmsvResultOfRemoveSubEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvResultOfRemoveSubEquipment a;
			Boxers.Unbox_GmsvResultOfRemoveSubEquipment(out a, v);
			if (self.OnRecvGmsvResultOfRemoveSubEquipment != null) self.OnRecvGmsvResultOfRemoveSubEquipment(a);
			return self.recvGmsvResultOfRemoveSubEquipment(a);
		}

		// GmsvUnlockedSlotList
		protected virtual int recvGmsvUnlockedSlotList(GmsvUnlockedSlotList param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvUnlockedSlotList. It follows the same order: unbox, optional
		/// delegate, hook.
		/// </summary>
		private static int recvGmsvUnlockedSlotList(CGmClCliBase self, IDecoded v)
		{
			GmsvUnlockedSlotList a;
			Boxers.Unbox_GmsvUnlockedSlotList(out a, v);
			if (self.OnRecvGmsvUnlockedSlotList != null) self.OnRecvGmsvUnlockedSlotList(a);
			return self.recvGmsvUnlockedSlotList(a);
		}

		// GmsvSyncDressingData
		protected virtual int recvGmsvSyncDressingData(GmsvSyncDressingData param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSyncDressingData. This kind and GmsvResultToSyncDressingData further
		/// down are separate, each with its own delegate and hook.
		/// </summary>
		private static int recvGmsvSyncDressingData(CGmClCliBase self, IDecoded v)
		{
			GmsvSyncDressingData a;
			Boxers.Unbox_GmsvSyncDressingData(out a, v);
			if (self.OnRecvGmsvSyncDressingData != null) self.OnRecvGmsvSyncDressingData(a);
			return self.recvGmsvSyncDressingData(a);
		}

		// GmsvResultToEquipDressing
		protected virtual int recvGmsvResultToEquipDressing(GmsvResultToEquipDressing param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToEquipDressing. The hook's result goes straight back to the
		/// caller.
		/// </summary>
		private static int recvGmsvResultToEquipDressing(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToEquipDressing a;
			Boxers.Unbox_GmsvResultToEquipDressing(out a, v);
			if (self.OnRecvGmsvResultToEquipDressing != null) self.OnRecvGmsvResultToEquipDressing(a);
			return self.recvGmsvResultToEquipDressing(a);
		}

		// GmsvResultToRemoveDressing
		protected virtual int recvGmsvResultToRemoveDressing(GmsvResultToRemoveDressing param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToRemoveDressing. The delegate call must stay before the return
		/// line, because nothing after a return executes.
		/// </summary>
		private static int recvGmsvResultToRemoveDressing(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToRemoveDressing a;
			Boxers.Unbox_GmsvResultToRemoveDressing(out a, v);
			if (self.OnRecvGmsvResultToRemoveDressing != null) self.OnRecvGmsvResultToRemoveDressing(a);
			return self.recvGmsvResultToRemoveDressing(a);
		}

		// GmsvResultToSyncDressingData
		protected virtual int recvGmsvResultToSyncDressingData(GmsvResultToSyncDressingData param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvResultToSyncDressingData. Without an override it returns 0 whatever
		/// the message contains.
		/// </summary>
		private static int recvGmsvResultToSyncDressingData(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToSyncDressingData a;
			Boxers.Unbox_GmsvResultToSyncDressingData(out a, v);
			if (self.OnRecvGmsvResultToSyncDressingData != null) self.OnRecvGmsvResultToSyncDressingData(a);
			return self.recvGmsvResultToSyncDressingData(a);
		}

		// GmsvReplyMypageData
		protected virtual int recvGmsvReplyMypageData(GmsvReplyMypageData param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyMypageData. The object produced by the unbox call is handed to
		/// both receivers unchanged.
		/// </summary>
		private static int recvGmsvReplyMypageData(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyMypageData a;
			Boxers.Unbox_GmsvReplyMypageData(out a, v);
			if (self.OnRecvGmsvReplyMypageData != null) self.OnRecvGmsvReplyMypageData(a);
			return self.recvGmsvReplyMypageData(a);
		}

		// GmsvReplyEncounterData
		protected virtual int recvGmsvReplyEncounterData(GmsvReplyEncounterData param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyEncounterData. It follows the shared unbox, notify and hook
		/// order.
		/// </summary>
		private static int recvGmsvReplyEncounterData(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyEncounterData a;
			Boxers.Unbox_GmsvReplyEncounterData(out a, v);
			if (self.OnRecvGmsvReplyEncounterData != null) self.OnRecvGmsvReplyEncounterData(a);
			return self.recvGmsvReplyEncounterData(a);
		}

		// GmsvReplyGreetData
		protected virtual int recvGmsvReplyGreetData(GmsvReplyGreetData param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyGreetData. GmsvReplyRecentlyGreetedTargets and GmsvGreetsReply
		/// below are distinct kinds, each with its own unbox method and delegate.
		/// </summary>
		private static int recvGmsvReplyGreetData(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyGreetData a;
			Boxers.Unbox_GmsvReplyGreetData(out a, v);
			if (self.OnRecvGmsvReplyGreetData != null) self.OnRecvGmsvReplyGreetData(a);
			return self.recvGmsvReplyGreetData(a);
		}

		// GmsvReplyRecentlyGreetedTargets
		protected virtual int recvGmsvReplyRecentlyGreetedTargets(GmsvReplyRecentlyGreetedTargets param) { return 0; }
		private static int recvGmsvReplyRecentlyGreetedTargets(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyRecentlyGreetedTargets a;
			// The unbox call writes into a through the out parameter; v itself is not changed by
			// this method.
			Boxers.Unbox_GmsvReplyRecentlyGreetedTargets(out a, v);
			if (self.OnRecvGmsvReplyRecentlyGreetedTargets != null) self.OnRecvGmsvReplyRecentlyGreetedTargets(a);
			return self.recvGmsvReplyRecentlyGreetedTargets(a);
		}

		// GmsvGreetsReply
		protected virtual int recvGmsvGreetsReply(GmsvGreetsReply param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvGreetsReply. Its hook returns 0 unless overridden.
		/// </summary>
		private static int recvGmsvGreetsReply(CGmClCliBase self, IDecoded v)
		{
			GmsvGreetsReply a;
			Boxers.Unbox_GmsvGreetsReply(out a, v);
			if (self.OnRecvGmsvGreetsReply != null) self.OnRecvGmsvGreetsReply(a);
			return self.recvGmsvGreetsReply(a);
		}

		// GmsvSetSelfIntroductionTextReply
		protected virtual int recvGmsvSetSelfIntroductionTextReply(GmsvSetSelfIntroductionTextReply param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvSetSelfIntroductionTextReply. Whatever the message holds is passed on
		/// without checks or changes here.
		/// </summary>
		private static int recvGmsvSetSelfIntroductionTextReply(CGmClCliBase self, IDecoded v)
		{
			GmsvSetSelfIntroductionTextReply a;
			Boxers.Unbox_GmsvSetSelfIntroductionTextReply(out a, v);
			if (self.OnRecvGmsvSetSelfIntroductionTextReply != null) self.OnRecvGmsvSetSelfIntroductionTextReply(a);
			return self.recvGmsvSetSelfIntroductionTextReply(a);
		}

		// GmsvReplyOtherPlayerEquipment
		protected virtual int recvGmsvReplyOtherPlayerEquipment(GmsvReplyOtherPlayerEquipment param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyOtherPlayerEquipment. It and the four other-player dispatchers
		/// after it each handle one kind, so a receiver that wants all five must attach to or
		/// override each one.
		/// </summary>
		private static int recvGmsvReplyOtherPlayerEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyOtherPlayerEquipment a;
			Boxers.Unbox_GmsvReplyOtherPlayerEquipment(out a, v);
			if (self.OnRecvGmsvReplyOtherPlayerEquipment != null) self.OnRecvGmsvReplyOtherPlayerEquipment(a);
			return self.recvGmsvReplyOtherPlayerEquipment(a);
		}

		// GmsvReplyOtherPlayerSubEquipment
		protected virtual int recvGmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment param) { return 0; }
		private static int recvGmsvReplyOtherPlayerSubEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyOtherPlayerSubEquipment a;
			Boxers.Unbox_GmsvReplyOtherPlayerSubEquipment(out a, v);
			// This invocation uses the delegate that belongs to the sub-equipment reply; handlers
			// attached for the equipment reply above are not called for it.
			if (self.OnRecvGmsvReplyOtherPlayerSubEquipment != null) self.OnRecvGmsvReplyOtherPlayerSubEquipment(a);
			return self.recvGmsvReplyOtherPlayerSubEquipment(a);
		}

		// GmsvReplyOtherPlayerDressingEquipment
		protected virtual int recvGmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment param) { return 0; }
		private static int recvGmsvReplyOtherPlayerDressingEquipment(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyOtherPlayerDressingEquipment a;
			Boxers.Unbox_GmsvReplyOtherPlayerDressingEquipment(out a, v);
			if (self.OnRecvGmsvReplyOtherPlayerDressingEquipment != null) self.OnRecvGmsvReplyOtherPlayerDressingEquipment(a);
			return self.recvGmsvReplyOtherPlayerDressingEquipment(a);
		}

		// GmsvReplyOtherPlayerSubEquipmentUnlockSlots
		protected virtual int recvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyOtherPlayerSubEquipmentUnlockSlots. Its result is only the
		/// hook's return value.
		/// </summary>
		private static int recvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyOtherPlayerSubEquipmentUnlockSlots a;
			Boxers.Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out a, v);
			if (self.OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots != null) self.OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(a);
			return self.recvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(a);
		}

		// GmsvReplyOtherPlayerLearnedSkills
		protected virtual int recvGmsvReplyOtherPlayerLearnedSkills(GmsvReplyOtherPlayerLearnedSkills param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvReplyOtherPlayerLearnedSkills. If an attached handler throws, the
		/// override of this hook is never called for that message.
		/// </summary>
		private static int recvGmsvReplyOtherPlayerLearnedSkills(CGmClCliBase self, IDecoded v)
		{
			GmsvReplyOtherPlayerLearnedSkills a;
			Boxers.Unbox_GmsvReplyOtherPlayerLearnedSkills(out a, v);
			if (self.OnRecvGmsvReplyOtherPlayerLearnedSkills != null) self.OnRecvGmsvReplyOtherPlayerLearnedSkills(a);
			return self.recvGmsvReplyOtherPlayerLearnedSkills(a);
		}

		// GmsvTradePrizeResult
		protected virtual int recvGmsvTradePrizeResult(GmsvTradePrizeResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvTradePrizeResult. It unboxes, raises the delegate if set, and returns
		/// the hook result.
		/// </summary>
		private static int recvGmsvTradePrizeResult(CGmClCliBase self, IDecoded v)
		{
			GmsvTradePrizeResult a;
			Boxers.Unbox_GmsvTradePrizeResult(out a, v);
			if (self.OnRecvGmsvTradePrizeResult != null) self.OnRecvGmsvTradePrizeResult(a);
			return self.recvGmsvTradePrizeResult(a);
		}

		// GmsvCoinShopListResult
		protected virtual int recvGmsvCoinShopListResult(GmsvCoinShopListResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvCoinShopListResult. Any list contents reach receivers only through a,
		/// not through v.
		/// </summary>
		private static int recvGmsvCoinShopListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvCoinShopListResult a;
			Boxers.Unbox_GmsvCoinShopListResult(out a, v);
			if (self.OnRecvGmsvCoinShopListResult != null) self.OnRecvGmsvCoinShopListResult(a);
			return self.recvGmsvCoinShopListResult(a);
		}

		// GmsvCoinNumResult
		protected virtual int recvGmsvCoinNumResult(GmsvCoinNumResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvCoinNumResult. With no override the dispatcher returns 0 for every
		/// such message, whatever it carries.
		/// </summary>
		private static int recvGmsvCoinNumResult(CGmClCliBase self, IDecoded v)
		{
			GmsvCoinNumResult a;
			Boxers.Unbox_GmsvCoinNumResult(out a, v);
			if (self.OnRecvGmsvCoinNumResult != null) self.OnRecvGmsvCoinNumResult(a);
			return self.recvGmsvCoinNumResult(a);
		}

		// GmsvRaidBattleRecords
		protected virtual int recvGmsvRaidBattleRecords(GmsvRaidBattleRecords param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvRaidBattleRecords. It shares the fixed order used by every dispatcher
		/// in this class part.
		/// </summary>
		private static int recvGmsvRaidBattleRecords(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidBattleRecords a;
			Boxers.Unbox_GmsvRaidBattleRecords(out a, v);
			if (self.OnRecvGmsvRaidBattleRecords != null) self.OnRecvGmsvRaidBattleRecords(a);
			return self.recvGmsvRaidBattleRecords(a);
		}

		// GmsvRaidInfoResult
		protected virtual int recvGmsvRaidInfoResult(GmsvRaidInfoResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvRaidInfoResult. An override returning a non-zero value, for example
		/// 2, makes this call return 2.
		/// </summary>
		private static int recvGmsvRaidInfoResult(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidInfoResult a;
			Boxers.Unbox_GmsvRaidInfoResult(out a, v);
			if (self.OnRecvGmsvRaidInfoResult != null) self.OnRecvGmsvRaidInfoResult(a);
			return self.recvGmsvRaidInfoResult(a);
		}

		// GmsvNewIconOfRaidMenu
		protected virtual int recvGmsvNewIconOfRaidMenu(GmsvNewIconOfRaidMenu param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvNewIconOfRaidMenu. Subscribers run first, then the hook.
		/// </summary>
		private static int recvGmsvNewIconOfRaidMenu(CGmClCliBase self, IDecoded v)
		{
			GmsvNewIconOfRaidMenu a;
			Boxers.Unbox_GmsvNewIconOfRaidMenu(out a, v);
			if (self.OnRecvGmsvNewIconOfRaidMenu != null) self.OnRecvGmsvNewIconOfRaidMenu(a);
			return self.recvGmsvNewIconOfRaidMenu(a);
		}

		// GmsvRaidOpenCheckResult
		protected virtual int recvGmsvRaidOpenCheckResult(GmsvRaidOpenCheckResult param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvRaidOpenCheckResult. If the unbox call fails by throwing, no receiver
		/// is told about the message.
		/// </summary>
		private static int recvGmsvRaidOpenCheckResult(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidOpenCheckResult a;
			Boxers.Unbox_GmsvRaidOpenCheckResult(out a, v);
			if (self.OnRecvGmsvRaidOpenCheckResult != null) self.OnRecvGmsvRaidOpenCheckResult(a);
			return self.recvGmsvRaidOpenCheckResult(a);
		}

		// GmsvRaidIconStatusNotify
		protected virtual int recvGmsvRaidIconStatusNotify(GmsvRaidIconStatusNotify param) { return 0; }
		/// <summary>
		/// Dispatcher for GmsvRaidIconStatusNotify. It keeps the same unbox, delegate and hook
		/// order as every dispatcher above.
		/// </summary>
		private static int recvGmsvRaidIconStatusNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidIconStatusNotify a;
			Boxers.Unbox_GmsvRaidIconStatusNotify(out a, v);
			if (self.OnRecvGmsvRaidIconStatusNotify != null) self.OnRecvGmsvRaidIconStatusNotify(a);
			// As elsewhere, the hook's value is returned without change, and nothing runs after
			// it.
			return self.recvGmsvRaidIconStatusNotify(a);
		}

		// GmsvRaidPointNotify
		protected virtual int recvGmsvRaidPointNotify(GmsvRaidPointNotify param) { return 0; }
	}
}
