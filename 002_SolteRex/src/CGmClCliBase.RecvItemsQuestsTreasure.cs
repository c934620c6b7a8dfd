/*
 * Turns raw messages from the host into typed callbacks on the client. Dispatch looks up the
 * message id in m_dicRecvProtocol, decodes the bytes with MsgPackDecoder and hands the decoded
 * value, together with this client, to the matching protocol object. For each message kind, a
 * private static adapter unboxes the decoded value into its typed form through Boxers, raises the
 * public OnRecv delegate if one is attached, and then returns the result of a protected virtual
 * hook of the same name. Every hook's default ignores its argument and returns 0. Subclasses act
 * on messages by overriding hooks, while outside code listens through the delegates, and in every
 * adapter the delegate runs before the hook.
 */
namespace SolteRex {
	/// <summary>
	/// 接受ホストからデータを取ること専用のクラスです
	/// </summary>
	public partial class CGmClCliBase : CTcpClientMgr {
		/// <summary>
		/// type is the message id and buf the encoded body. The lookup comes first, so an id with
		/// no registered protocol throws before any byte of buf is decoded. For example, type 999
		/// with no entry raises IllegalMessageIdException(999) and leaves buf untouched.
		/// </summary>
		public void Dispatch(int type, byte[] buf)
		{
			CProtocol protocol;
			// TryGetValue is used instead of the indexer so that an unknown id becomes
			// IllegalMessageIdException carrying that id, rather than a KeyNotFoundException from
			// the dictionary.
			if(m_dicRecvProtocol.TryGetValue(type, out protocol) == false) {
				throw new IllegalMessageIdException(type);
			}

			// This client is passed along so a static adapter can reach the instance's delegates
			// and virtual hooks. Dispatch does not use any value recv returns. Any exception from
			// decoding, unboxing, a delegate or a hook propagates out of Dispatch to its caller.
			protocol.recv (this, MsgPackDecoder.Decode (buf));
		}

		/// <summary>
		/// Default hook for the gems message: it ignores param and returns 0. An override receives
		/// the value already unboxed, after any OnRecvGmsvGems delegate has seen that same value.
		/// </summary>
		protected virtual int recvGmsvGems(GmsvGems param) {
			return 0;
		}
		
		/// <summary>
		/// The adapter takes the same two arguments that Dispatch passes to protocol.recv: the
		/// client and the decoded value. It shares its name with the hook above, and overloading
		/// keeps them apart. The call on its last line passes one argument, so it binds to the
		/// instance hook and does not recurse into this static method.
		/// </summary>
		private static int recvGmsvGems(CGmClCliBase self, IDecoded v)
		{
			GmsvGems out_;
			// Because out_ is an out argument, Unbox_GmsvGems must assign it before returning
			// normally, so out_ is always set when the delegate and hook see it. If unboxing
			// throws, neither of them is reached.
			Boxers.Unbox_GmsvGems(out out_, v);

			// The null test keeps a client with no listener attached from throwing
			// NullReferenceException. With no listener, only the hook runs.
			if (self.OnRecvGmsvGems != null) {
				// The listener runs first, so if it throws, the hook below is skipped for this
				// message and the exception leaves through Dispatch.
				self.OnRecvGmsvGems(out_);
			}

			// The adapter's result is the hook's result, which is 0 unless a subclass overrides
			// it.
			return self.recvGmsvGems(out_);
		}
		
		protected virtual int recvGmsvAttachGemResult(GmsvAttachGemResult param) {
			return 0;
		}
		
		/// <summary>
		/// Attach results follow the same three steps as gems: unbox into GmsvAttachGemResult,
		/// notify OnRecvGmsvAttachGemResult if set, then return the hook's value.
		/// </summary>
		private static int recvGmsvAttachGemResult(CGmClCliBase self, IDecoded v)
		{
			GmsvAttachGemResult out_;
			Boxers.Unbox_GmsvAttachGemResult(out out_, v);

			if (self.OnRecvGmsvAttachGemResult != null) {
				self.OnRecvGmsvAttachGemResult(out_);
			}

			return self.recvGmsvAttachGemResult(out_);
		}
		
		protected virtual int recvGmsvDetachGemResult(GmsvDetachGemResult param) {
			return 0;
		}
		
		/// <summary>
		/// Detach results have their own type, Boxers function, delegate and hook. A listener on
		/// the attach delegate is not called for this message.
		/// </summary>
		private static int recvGmsvDetachGemResult(CGmClCliBase self, IDecoded v)
		{
			GmsvDetachGemResult out_;
			Boxers.Unbox_GmsvDetachGemResult(out out_, v);

			if (self.OnRecvGmsvDetachGemResult != null) {
				self.OnRecvGmsvDetachGemResult(out_);
			}

			return self.recvGmsvDetachGemResult(out_);
		}
		
		protected virtual int recvGmsvSalvageGemResult(GmsvSalvageGemResult param) {
			return 0;
		}
		
		/// <summary>
		/// Salvage results and the salvage inquiry below are two separate message kinds, each with
		/// its own delegate and hook, so handling one does not handle the other.
		/// </summary>
		private static int recvGmsvSalvageGemResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSalvageGemResult out_;
			Boxers.Unbox_GmsvSalvageGemResult(out out_, v);

			if (self.OnRecvGmsvSalvageGemResult != null) {
				self.OnRecvGmsvSalvageGemResult(out_);
			}

			return self.recvGmsvSalvageGemResult(out_);
		}
		
		protected virtual int recvGmsvInquireSalvageGemResult(GmsvInquireSalvageGemResult param) {
			return 0;
		}
		
		private static int recvGmsvInquireSalvageGemResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquireSalvageGemResult out_;
			Boxers.Unbox_GmsvInquireSalvageGemResult(out out_, v);

			if (self.OnRecvGmsvInquireSalvageGemResult != null) {
				self.OnRecvGmsvInquireSalvageGemResult(out_);
			}

			return self.recvGmsvInquireSalvageGemResult(out_);
		}
		
		/// <summary>
		/// The override point for the held-items sync reply. It runs inside the Dispatch call, so
		/// Dispatch does not return until the override finishes.
		/// </summary>
		protected virtual int recvGmsvReplySyncHavingItems(GmsvReplySyncHavingItems param) {
			return 0;
		}
		
		/// <summary>
		/// The reply is unboxed here, so neither a listener nor an override needs to touch IDecoded
		/// or Boxers.
		/// </summary>
		private static int recvGmsvReplySyncHavingItems(CGmClCliBase self, IDecoded v)
		{
			GmsvReplySyncHavingItems out_;
			Boxers.Unbox_GmsvReplySyncHavingItems(out out_, v);

			if (self.OnRecvGmsvReplySyncHavingItems != null) {
				self.OnRecvGmsvReplySyncHavingItems(out_);
			}

			return self.recvGmsvReplySyncHavingItems(out_);
		}
		
		protected virtual int recvGmsvReplySyncEquippingItems(GmsvReplySyncEquippingItems param) {
			return 0;
		}
		
		/// <summary>
		/// The equipped-items sync reply is a different type from the held-items reply, with its
		/// own delegate and hook.
		/// </summary>
		private static int recvGmsvReplySyncEquippingItems(CGmClCliBase self, IDecoded v)
		{
			GmsvReplySyncEquippingItems out_;
			Boxers.Unbox_GmsvReplySyncEquippingItems(out out_, v);

			if (self.OnRecvGmsvReplySyncEquippingItems != null) {
				self.OnRecvGmsvReplySyncEquippingItems(out_);
			}

			return self.recvGmsvReplySyncEquippingItems(out_);
		}
		
		protected virtual int recvGmsvChangeItemLockStateResult(GmsvChangeItemLockStateResult param) {
			return 0;
		}
		
		private static int recvGmsvChangeItemLockStateResult(CGmClCliBase self, IDecoded v)
		{
			GmsvChangeItemLockStateResult out_;
			Boxers.Unbox_GmsvChangeItemLockStateResult(out out_, v);

			if (self.OnRecvGmsvChangeItemLockStateResult != null) {
				self.OnRecvGmsvChangeItemLockStateResult(out_);
			}

			return self.recvGmsvChangeItemLockStateResult(out_);
		}
		
		/// <summary>
		/// The base version of this hook returns 0 without reading param, so a subclass that does
		/// not override it sees no effect beyond the delegate call.
		/// </summary>
		protected virtual int recvGmsvCompleteSyncSlotNo(GmsvCompleteSyncSlotNo param) {
			return 0;
		}
		
		private static int recvGmsvCompleteSyncSlotNo(CGmClCliBase self, IDecoded v)
		{
			GmsvCompleteSyncSlotNo out_;
			Boxers.Unbox_GmsvCompleteSyncSlotNo(out out_, v);

			if (self.OnRecvGmsvCompleteSyncSlotNo != null) {
				self.OnRecvGmsvCompleteSyncSlotNo(out_);
			}

			return self.recvGmsvCompleteSyncSlotNo(out_);
		}
		
		protected virtual int recvGmsvModifyEquipmentsInInventory(GmsvModifyEquipmentsInInventory param) {
			return 0;
		}
		
		/// <summary>
		/// An exception thrown by Unbox_GmsvModifyEquipmentsInInventory stops this adapter before
		/// the delegate, so a listener never receives a partly unboxed value from this path.
		/// </summary>
		private static int recvGmsvModifyEquipmentsInInventory(CGmClCliBase self, IDecoded v)
		{
			GmsvModifyEquipmentsInInventory out_;
			Boxers.Unbox_GmsvModifyEquipmentsInInventory(out out_, v);

			if (self.OnRecvGmsvModifyEquipmentsInInventory != null) {
				self.OnRecvGmsvModifyEquipmentsInInventory(out_);
			}

			return self.recvGmsvModifyEquipmentsInInventory(out_);
		}
		
		/// <summary>
		/// Because every default hook returns 0, a subclass that overrides only some hooks still
		/// gets 0 from the adapters for the rest.
		/// </summary>
		protected virtual int recvGmsvInquireCostToExpandBagResult(GmsvInquireCostToExpandBagResult param) {
			return 0;
		}
		
		/// <summary>
		/// The bag-expansion inquiry and the expansion result below arrive as separate message
		/// kinds. An override of one hook leaves the other at its default.
		/// </summary>
		private static int recvGmsvInquireCostToExpandBagResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquireCostToExpandBagResult out_;
			Boxers.Unbox_GmsvInquireCostToExpandBagResult(out out_, v);

			if (self.OnRecvGmsvInquireCostToExpandBagResult != null) {
				self.OnRecvGmsvInquireCostToExpandBagResult(out_);
			}

			return self.recvGmsvInquireCostToExpandBagResult(out_);
		}
		
		protected virtual int recvGmsvExpandBagCapacityResult(GmsvExpandBagCapacityResult param) {
			return 0;
		}
		
		private static int recvGmsvExpandBagCapacityResult(CGmClCliBase self, IDecoded v)
		{
			GmsvExpandBagCapacityResult out_;
			Boxers.Unbox_GmsvExpandBagCapacityResult(out out_, v);

			if (self.OnRecvGmsvExpandBagCapacityResult != null) {
				self.OnRecvGmsvExpandBagCapacityResult(out_);
			}

			return self.recvGmsvExpandBagCapacityResult(out_);
		}
		
		/// <summary>
		/// Quest messages from here through OrderNavi use the same pattern. A reply and its
		/// ForCache counterpart are distinct kinds with distinct Boxers functions, delegates and
		/// hooks.
		/// </summary>
		protected virtual int recvGmsvAcceptableQuestListReply(GmsvAcceptableQuestListReply param) {
			return 0;
		}
		
		private static int recvGmsvAcceptableQuestListReply(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptableQuestListReply out_;
			Boxers.Unbox_GmsvAcceptableQuestListReply(out out_, v);

			if (self.OnRecvGmsvAcceptableQuestListReply != null) {
				self.OnRecvGmsvAcceptableQuestListReply(out_);
			}

			return self.recvGmsvAcceptableQuestListReply(out_);
		}
		
		protected virtual int recvGmsvAcceptableQuestListForCache(GmsvAcceptableQuestListForCache param) {
			return 0;
		}
		
		/// <summary>
		/// The ForCache list gets its own typed value, GmsvAcceptableQuestListForCache. Listeners
		/// on OnRecvGmsvAcceptableQuestListReply are not called for it.
		/// </summary>
		private static int recvGmsvAcceptableQuestListForCache(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptableQuestListForCache out_;
			Boxers.Unbox_GmsvAcceptableQuestListForCache(out out_, v);

			if (self.OnRecvGmsvAcceptableQuestListForCache != null) {
				self.OnRecvGmsvAcceptableQuestListForCache(out_);
			}

			return self.recvGmsvAcceptableQuestListForCache(out_);
		}
		
		protected virtual int recvGmsvAcceptedQuestList(GmsvAcceptedQuestList param) {
			return 0;
		}
		
		private static int recvGmsvAcceptedQuestList(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptedQuestList out_;
			Boxers.Unbox_GmsvAcceptedQuestList(out out_, v);

			if (self.OnRecvGmsvAcceptedQuestList != null) {
				self.OnRecvGmsvAcceptedQuestList(out_);
			}

			return self.recvGmsvAcceptedQuestList(out_);
		}
		
		protected virtual int recvGmsvAcceptedQuestForCache(GmsvAcceptedQuestForCache param) {
			return 0;
		}
		
		/// <summary>
		/// The single accepted-quest ForCache message and the accepted-quest list ForCache message
		/// below are different types, each unboxed by its own Boxers function.
		/// </summary>
		private static int recvGmsvAcceptedQuestForCache(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptedQuestForCache out_;
			Boxers.Unbox_GmsvAcceptedQuestForCache(out out_, v);

			if (self.OnRecvGmsvAcceptedQuestForCache != null) {
				self.OnRecvGmsvAcceptedQuestForCache(out_);
			}

			return self.recvGmsvAcceptedQuestForCache(out_);
		}
		
		protected virtual int recvGmsvAcceptedQuestListForCache(GmsvAcceptedQuestListForCache param) {
			return 0;
		}
		
		private static int recvGmsvAcceptedQuestListForCache(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptedQuestListForCache out_;
			Boxers.Unbox_GmsvAcceptedQuestListForCache(out out_, v);

			if (self.OnRecvGmsvAcceptedQuestListForCache != null) {
				self.OnRecvGmsvAcceptedQuestListForCache(out_);
			}

			return self.recvGmsvAcceptedQuestListForCache(out_);
		}
		
		protected virtual int recvGmsvAcceptQuestReply(GmsvAcceptQuestReply param) {
			return 0;
		}
		
		/// <summary>
		/// The delegate and the hook are handed the same out_ value, in that order, for the
		/// accept-quest reply.
		/// </summary>
		private static int recvGmsvAcceptQuestReply(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptQuestReply out_;
			Boxers.Unbox_GmsvAcceptQuestReply(out out_, v);

			if (self.OnRecvGmsvAcceptQuestReply != null) {
				self.OnRecvGmsvAcceptQuestReply(out_);
			}

			return self.recvGmsvAcceptQuestReply(out_);
		}
		
		protected virtual int recvGmsvAbandonQuestReply(GmsvAbandonQuestReply param) {
			return 0;
		}
		
		/// <summary>
		/// Abandon replies pass through the same unbox, notify and hook steps. The hook's integer
		/// becomes this adapter's return value.
		/// </summary>
		private static int recvGmsvAbandonQuestReply(CGmClCliBase self, IDecoded v)
		{
			GmsvAbandonQuestReply out_;
			Boxers.Unbox_GmsvAbandonQuestReply(out out_, v);

			if (self.OnRecvGmsvAbandonQuestReply != null) {
				self.OnRecvGmsvAbandonQuestReply(out_);
			}

			return self.recvGmsvAbandonQuestReply(out_);
		}
		
		protected virtual int recvGmsvReceiveQuestRewardReply(GmsvReceiveQuestRewardReply param) {
			return 0;
		}
		
		private static int recvGmsvReceiveQuestRewardReply(CGmClCliBase self, IDecoded v)
		{
			GmsvReceiveQuestRewardReply out_;
			Boxers.Unbox_GmsvReceiveQuestRewardReply(out out_, v);

			if (self.OnRecvGmsvReceiveQuestRewardReply != null) {
				self.OnRecvGmsvReceiveQuestRewardReply(out_);
			}

			return self.recvGmsvReceiveQuestRewardReply(out_);
		}
		
		protected virtual int recvGmsvAcceptedQuest(GmsvAcceptedQuest param) {
			return 0;
		}
		
		/// <summary>
		/// GmsvAcceptedQuest and the GmsvAcceptedQuestForCache handled earlier are separate kinds,
		/// so an override of one hook does not cover the other.
		/// </summary>
		private static int recvGmsvAcceptedQuest(CGmClCliBase self, IDecoded v)
		{
			GmsvAcceptedQuest out_;
			Boxers.Unbox_GmsvAcceptedQuest(out out_, v);

			if (self.OnRecvGmsvAcceptedQuest != null) {
				self.OnRecvGmsvAcceptedQuest(out_);
			}

			return self.recvGmsvAcceptedQuest(out_);
		}
		
		protected virtual int recvGmsvAutoAcceptedQuest(GmsvAutoAcceptedQuest param) {
			return 0;
		}
		
		/// <summary>
		/// The singular GmsvAutoAcceptedQuest and the plural GmsvAutoAcceptedQuests below are
		/// distinct message types. A listener attached to one delegate is not invoked for the
		/// other.
		/// </summary>
		private static int recvGmsvAutoAcceptedQuest(CGmClCliBase self, IDecoded v)
		{
			GmsvAutoAcceptedQuest out_;
			Boxers.Unbox_GmsvAutoAcceptedQuest(out out_, v);

			if (self.OnRecvGmsvAutoAcceptedQuest != null) {
				self.OnRecvGmsvAutoAcceptedQuest(out_);
			}

			return self.recvGmsvAutoAcceptedQuest(out_);
		}
		
		protected virtual int recvGmsvAutoAcceptedQuests(GmsvAutoAcceptedQuests param) {
			return 0;
		}
		
		private static int recvGmsvAutoAcceptedQuests(CGmClCliBase self, IDecoded v)
		{
			GmsvAutoAcceptedQuests out_;
			Boxers.Unbox_GmsvAutoAcceptedQuests(out out_, v);

			if (self.OnRecvGmsvAutoAcceptedQuests != null) {
				self.OnRecvGmsvAutoAcceptedQuests(out_);
			}

			return self.recvGmsvAutoAcceptedQuests(out_);
		}
		
		protected virtual int recvGmsvQuestClearFlagNotify(GmsvQuestClearFlagNotify param) {
			return 0;
		}
		
		/// <summary>
		/// The notify and ForCache forms of the quest clear flag each have their own adapter. Both
		/// follow the order of unbox, then delegate, then hook.
		/// </summary>
		private static int recvGmsvQuestClearFlagNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvQuestClearFlagNotify out_;
			Boxers.Unbox_GmsvQuestClearFlagNotify(out out_, v);

			if (self.OnRecvGmsvQuestClearFlagNotify != null) {
				self.OnRecvGmsvQuestClearFlagNotify(out_);
			}

			return self.recvGmsvQuestClearFlagNotify(out_);
		}
		
		protected virtual int recvGmsvQuestClearFlagForCache(GmsvQuestClearFlagForCache param) {
			return 0;
		}
		
		private static int recvGmsvQuestClearFlagForCache(CGmClCliBase self, IDecoded v)
		{
			GmsvQuestClearFlagForCache out_;
			Boxers.Unbox_GmsvQuestClearFlagForCache(out out_, v);

			if (self.OnRecvGmsvQuestClearFlagForCache != null) {
				self.OnRecvGmsvQuestClearFlagForCache(out_);
			}

			return self.recvGmsvQuestClearFlagForCache(out_);
		}
		
		protected virtual int recvGmsvUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify param) {
			return 0;
		}
		
		/// <summary>
		/// Unboxing must complete before anything sees the update, so listeners and the override
		/// both get a fully assigned GmsvUpdateAcceptedQuestInfoNotify.
		/// </summary>
		private static int recvGmsvUpdateAcceptedQuestInfoNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvUpdateAcceptedQuestInfoNotify out_;
			Boxers.Unbox_GmsvUpdateAcceptedQuestInfoNotify(out out_, v);

			if (self.OnRecvGmsvUpdateAcceptedQuestInfoNotify != null) {
				self.OnRecvGmsvUpdateAcceptedQuestInfoNotify(out_);
			}

			return self.recvGmsvUpdateAcceptedQuestInfoNotify(out_);
		}
		
		protected virtual int recvGmsvClearedQuestConditionalNotify(GmsvClearedQuestConditionalNotify param) {
			return 0;
		}
		
		private static int recvGmsvClearedQuestConditionalNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvClearedQuestConditionalNotify out_;
			Boxers.Unbox_GmsvClearedQuestConditionalNotify(out out_, v);

			if (self.OnRecvGmsvClearedQuestConditionalNotify != null) {
				self.OnRecvGmsvClearedQuestConditionalNotify(out_);
			}

			return self.recvGmsvClearedQuestConditionalNotify(out_);
		}
		
		protected virtual int recvGmsvClearableQuestNotify(GmsvClearableQuestNotify param) {
			return 0;
		}
		
		private static int recvGmsvClearableQuestNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvClearableQuestNotify out_;
			Boxers.Unbox_GmsvClearableQuestNotify(out out_, v);

			if (self.OnRecvGmsvClearableQuestNotify != null) {
				self.OnRecvGmsvClearableQuestNotify(out_);
			}

			return self.recvGmsvClearableQuestNotify(out_);
		}
		
		protected virtual int recvGmsvOrderNavi(GmsvOrderNavi param) {
			return 0;
		}
		
		/// <summary>
		/// The last quest-area adapter keeps the same order as the rest: delegate first, then the
		/// hook, whose result is returned.
		/// </summary>
		private static int recvGmsvOrderNavi(CGmClCliBase self, IDecoded v)
		{
			GmsvOrderNavi out_;
			Boxers.Unbox_GmsvOrderNavi(out out_, v);

			if (self.OnRecvGmsvOrderNavi != null) {
				self.OnRecvGmsvOrderNavi(out_);
			}

			return self.recvGmsvOrderNavi(out_);
		}
		
		/// <summary>
		/// Treasure-box messages begin here. Each box-related kind below keeps its own typed value,
		/// delegate and overridable hook.
		/// </summary>
		protected virtual int recvGmsvDroppedTreasureBoxEffect(GmsvDroppedTreasureBoxEffect param) {
			return 0;
		}
		
		private static int recvGmsvDroppedTreasureBoxEffect(CGmClCliBase self, IDecoded v)
		{
			GmsvDroppedTreasureBoxEffect out_;
			Boxers.Unbox_GmsvDroppedTreasureBoxEffect(out out_, v);

			if (self.OnRecvGmsvDroppedTreasureBoxEffect != null) {
				self.OnRecvGmsvDroppedTreasureBoxEffect(out_);
			}

			return self.recvGmsvDroppedTreasureBoxEffect(out_);
		}
		
		protected virtual int recvGmsvSyncHavingTreasureBoxes(GmsvSyncHavingTreasureBoxes param) {
			return 0;
		}
		
		/// <summary>
		/// The held and dropped treasure-box sync messages are unboxed into different types,
		/// GmsvSyncHavingTreasureBoxes and GmsvSyncDroppedTreasureBoxes.
		/// </summary>
		private static int recvGmsvSyncHavingTreasureBoxes(CGmClCliBase self, IDecoded v)
		{
			GmsvSyncHavingTreasureBoxes out_;
			Boxers.Unbox_GmsvSyncHavingTreasureBoxes(out out_, v);

			if (self.OnRecvGmsvSyncHavingTreasureBoxes != null) {
				self.OnRecvGmsvSyncHavingTreasureBoxes(out_);
			}

			return self.recvGmsvSyncHavingTreasureBoxes(out_);
		}
		
		protected virtual int recvGmsvSyncDroppedTreasureBoxes(GmsvSyncDroppedTreasureBoxes param) {
			return 0;
		}
		
		private static int recvGmsvSyncDroppedTreasureBoxes(CGmClCliBase self, IDecoded v)
		{
			GmsvSyncDroppedTreasureBoxes out_;
			Boxers.Unbox_GmsvSyncDroppedTreasureBoxes(out out_, v);

			if (self.OnRecvGmsvSyncDroppedTreasureBoxes != null) {
				self.OnRecvGmsvSyncDroppedTreasureBoxes(out_);
			}

			return self.recvGmsvSyncDroppedTreasureBoxes(out_);
		}
		
		protected virtual int recvGmsvGetTreasureBoxInItem(GmsvGetTreasureBoxInItem param) {
			return 0;
		}
		
		private static int recvGmsvGetTreasureBoxInItem(CGmClCliBase self, IDecoded v)
		{
			GmsvGetTreasureBoxInItem out_;
			Boxers.Unbox_GmsvGetTreasureBoxInItem(out out_, v);

			if (self.OnRecvGmsvGetTreasureBoxInItem != null) {
				self.OnRecvGmsvGetTreasureBoxInItem(out_);
			}

			return self.recvGmsvGetTreasureBoxInItem(out_);
		}
		
		protected virtual int recvGmsvCheckTemporaryTreasureStorageResult(GmsvCheckTemporaryTreasureStorageResult param) {
			return 0;
		}
		
		/// <summary>
		/// If the OnRecvGmsvCheckTemporaryTreasureStorageResult listener throws, this hook is not
		/// called for that message and the exception propagates through Dispatch.
		/// </summary>
		private static int recvGmsvCheckTemporaryTreasureStorageResult(CGmClCliBase self, IDecoded v)
		{
			GmsvCheckTemporaryTreasureStorageResult out_;
			Boxers.Unbox_GmsvCheckTemporaryTreasureStorageResult(out out_, v);

			if (self.OnRecvGmsvCheckTemporaryTreasureStorageResult != null) {
				self.OnRecvGmsvCheckTemporaryTreasureStorageResult(out_);
			}

			return self.recvGmsvCheckTemporaryTreasureStorageResult(out_);
		}
		
		protected virtual int recvGmsvSellOrGetTreasureResult(GmsvSellOrGetTreasureResult param) {
			return 0;
		}
		
		private static int recvGmsvSellOrGetTreasureResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSellOrGetTreasureResult out_;
			Boxers.Unbox_GmsvSellOrGetTreasureResult(out out_, v);

			if (self.OnRecvGmsvSellOrGetTreasureResult != null) {
				self.OnRecvGmsvSellOrGetTreasureResult(out_);
			}

			return self.recvGmsvSellOrGetTreasureResult(out_);
		}
		
		protected virtual int recvGmsvGetTreasureEquipmentDetailResult(GmsvGetTreasureEquipmentDetailResult param) {
			return 0;
		}
		
		private static int recvGmsvGetTreasureEquipmentDetailResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGetTreasureEquipmentDetailResult out_;
			Boxers.Unbox_GmsvGetTreasureEquipmentDetailResult(out out_, v);

			if (self.OnRecvGmsvGetTreasureEquipmentDetailResult != null) {
				self.OnRecvGmsvGetTreasureEquipmentDetailResult(out_);
			}

			return self.recvGmsvGetTreasureEquipmentDetailResult(out_);
		}
		
		protected virtual int recvGmsvGotTreasureBoxBroadcast(GmsvGotTreasureBoxBroadcast param) {
			return 0;
		}
		
		/// <summary>
		/// The broadcast goes through the same adapter path as the replies; nothing here
		/// distinguishes broadcast messages from replies.
		/// </summary>
		private static int recvGmsvGotTreasureBoxBroadcast(CGmClCliBase self, IDecoded v)
		{
			GmsvGotTreasureBoxBroadcast out_;
			Boxers.Unbox_GmsvGotTreasureBoxBroadcast(out out_, v);

			if (self.OnRecvGmsvGotTreasureBoxBroadcast != null) {
				self.OnRecvGmsvGotTreasureBoxBroadcast(out_);
			}

			return self.recvGmsvGotTreasureBoxBroadcast(out_);
		}
		
		protected virtual int recvGmsvCalculateTreasureBoxPriceResult(GmsvCalculateTreasureBoxPriceResult param) {
			return 0;
		}
		
		/// <summary>
		/// The price calculation result and the sell result below are two kinds. An override of the
		/// price hook does not run when a sell result arrives.
		/// </summary>
		private static int recvGmsvCalculateTreasureBoxPriceResult(CGmClCliBase self, IDecoded v)
		{
			GmsvCalculateTreasureBoxPriceResult out_;
			Boxers.Unbox_GmsvCalculateTreasureBoxPriceResult(out out_, v);

			if (self.OnRecvGmsvCalculateTreasureBoxPriceResult != null) {
				self.OnRecvGmsvCalculateTreasureBoxPriceResult(out_);
			}

			return self.recvGmsvCalculateTreasureBoxPriceResult(out_);
		}
		
		protected virtual int recvGmsvSellTreasureBoxResult(GmsvSellTreasureBoxResult param) {
			return 0;
		}
		
		private static int recvGmsvSellTreasureBoxResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSellTreasureBoxResult out_;
			Boxers.Unbox_GmsvSellTreasureBoxResult(out out_, v);

			if (self.OnRecvGmsvSellTreasureBoxResult != null) {
				self.OnRecvGmsvSellTreasureBoxResult(out_);
			}

			return self.recvGmsvSellTreasureBoxResult(out_);
		}
		
		protected virtual int recvGmsvTreasureBoxContentsResult(GmsvTreasureBoxContentsResult param) {
			return 0;
		}
		
		/// <summary>
		/// Box contents are unboxed into GmsvTreasureBoxContentsResult before either the delegate
		/// or the hook sees them.
		/// </summary>
		private static int recvGmsvTreasureBoxContentsResult(CGmClCliBase self, IDecoded v)
		{
			GmsvTreasureBoxContentsResult out_;
			Boxers.Unbox_GmsvTreasureBoxContentsResult(out out_, v);

			if (self.OnRecvGmsvTreasureBoxContentsResult != null) {
				self.OnRecvGmsvTreasureBoxContentsResult(out_);
			}

			return self.recvGmsvTreasureBoxContentsResult(out_);
		}
		
		protected virtual int recvGmsvDropItem(GmsvDropItem param) {
			return 0;
		}
		
		/// <summary>
		/// Dropped-item messages start here. Appearance and deletion arrive as separate kinds,
		/// GmsvDropItem and GmsvDropItemDelete, with separate hooks.
		/// </summary>
		private static int recvGmsvDropItem(CGmClCliBase self, IDecoded v)
		{
			GmsvDropItem out_;
			Boxers.Unbox_GmsvDropItem(out out_, v);

			if (self.OnRecvGmsvDropItem != null) {
				self.OnRecvGmsvDropItem(out_);
			}

			return self.recvGmsvDropItem(out_);
		}
		
		protected virtual int recvGmsvDropItemDelete(GmsvDropItemDelete param) {
			return 0;
		}
		
		private static int recvGmsvDropItemDelete(CGmClCliBase self, IDecoded v)
		{
			GmsvDropItemDelete out_;
			Boxers.Unbox_GmsvDropItemDelete(out out_, v);

			if (self.OnRecvGmsvDropItemDelete != null) {
				self.OnRecvGmsvDropItemDelete(out_);
			}

			return self.recvGmsvDropItemDelete(out_);
		}
		
		protected virtual int recvGmsvInterserverWarp(GmsvInterserverWarp param) {
			return 0;
		}
		
		/// <summary>
		/// The inter-server warp and the plain warp below are different message types, so a
		/// listener on OnRecvGmsvWarp is not called for GmsvInterserverWarp.
		/// </summary>
		private static int recvGmsvInterserverWarp(CGmClCliBase self, IDecoded v)
		{
			GmsvInterserverWarp out_;
			Boxers.Unbox_GmsvInterserverWarp(out out_, v);

			if (self.OnRecvGmsvInterserverWarp != null) {
				self.OnRecvGmsvInterserverWarp(out_);
			}

			return self.recvGmsvInterserverWarp(out_);
		}
		
		protected virtual int recvGmsvWarp(GmsvWarp param) {
			return 0;
		}
		
		private static int recvGmsvWarp(CGmClCliBase self, IDecoded v)
		{
			GmsvWarp out_;
			Boxers.Unbox_GmsvWarp(out out_, v);

			if (self.OnRecvGmsvWarp != null) {
				self.OnRecvGmsvWarp(out_);
			}

			return self.recvGmsvWarp(out_);
		}
		
		protected virtual int recvGmsvPreloadData(GmsvPreloadData param) {
			return 0;
		}
		
		/// <summary>
		/// The preload data message goes through the same unbox-notify-hook path. Its hook's result
		/// is what this adapter returns.
		/// </summary>
		private static int recvGmsvPreloadData(CGmClCliBase self, IDecoded v)
		{
			GmsvPreloadData out_;
			Boxers.Unbox_GmsvPreloadData(out out_, v);

			if (self.OnRecvGmsvPreloadData != null) {
				self.OnRecvGmsvPreloadData(out_);
			}

			return self.recvGmsvPreloadData(out_);
		}
		
		protected virtual int recvGmsvOccur(GmsvOccur param) {
			return 0;
		}
		
		/// <summary>
		/// For GmsvOccur the delegate is checked for null before use, so the hook runs even when no
		/// listener is attached.
		/// </summary>
		private static int recvGmsvOccur(CGmClCliBase self, IDecoded v)
		{
			GmsvOccur out_;
			Boxers.Unbox_GmsvOccur(out out_, v);

			if (self.OnRecvGmsvOccur != null) {
				self.OnRecvGmsvOccur(out_);
			}

			return self.recvGmsvOccur(out_);
		}
		
		protected virtual int recvGmsvGuildLobbiesInfoReply(GmsvGuildLobbiesInfoReply param) {
			return 0;
		}
		
		/// <summary>
		/// Guild lobby messages start here. Each result or failure kind has its own type and hook,
		/// so an override must be added per kind.
		/// </summary>
		private static int recvGmsvGuildLobbiesInfoReply(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildLobbiesInfoReply out_;
			Boxers.Unbox_GmsvGuildLobbiesInfoReply(out out_, v);

			if (self.OnRecvGmsvGuildLobbiesInfoReply != null) {
				self.OnRecvGmsvGuildLobbiesInfoReply(out_);
			}

			return self.recvGmsvGuildLobbiesInfoReply(out_);
		}
		
		protected virtual int recvGmsvGuildLobbyEntryFailure(GmsvGuildLobbyEntryFailure param) {
			return 0;
		}
		
		private static int recvGmsvGuildLobbyEntryFailure(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildLobbyEntryFailure out_;
			Boxers.Unbox_GmsvGuildLobbyEntryFailure(out out_, v);

			if (self.OnRecvGmsvGuildLobbyEntryFailure != null) {
				self.OnRecvGmsvGuildLobbyEntryFailure(out_);
			}

			return self.recvGmsvGuildLobbyEntryFailure(out_);
		}
		
		protected virtual int recvGmsvGuildLobbyDestinationSelectResult(GmsvGuildLobbyDestinationSelectResult param) {
			return 0;
		}
		
		private static int recvGmsvGuildLobbyDestinationSelectResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildLobbyDestinationSelectResult out_;
			Boxers.Unbox_GmsvGuildLobbyDestinationSelectResult(out out_, v);

			if (self.OnRecvGmsvGuildLobbyDestinationSelectResult != null) {
				self.OnRecvGmsvGuildLobbyDestinationSelectResult(out_);
			}

			return self.recvGmsvGuildLobbyDestinationSelectResult(out_);
		}
		
		protected virtual int recvGmsvConfirmDestinationAtGuildLobby(GmsvConfirmDestinationAtGuildLobby param) {
			return 0;
		}
		
		private static int recvGmsvConfirmDestinationAtGuildLobby(CGmClCliBase self, IDecoded v)
		{
			GmsvConfirmDestinationAtGuildLobby out_;
			Boxers.Unbox_GmsvConfirmDestinationAtGuildLobby(out out_, v);

			if (self.OnRecvGmsvConfirmDestinationAtGuildLobby != null) {
				self.OnRecvGmsvConfirmDestinationAtGuildLobby(out_);
			}

			return self.recvGmsvConfirmDestinationAtGuildLobby(out_);
		}
		
		protected virtual int recvGmsvConfirmDestinationAtGuildLobbyPvP(GmsvConfirmDestinationAtGuildLobbyPvP param) {
			return 0;
		}
		
		/// <summary>
		/// The PvP destination confirmation is its own kind, separate from
		/// GmsvConfirmDestinationAtGuildLobby, and gets its own delegate and hook.
		/// </summary>
		private static int recvGmsvConfirmDestinationAtGuildLobbyPvP(CGmClCliBase self, IDecoded v)
		{
			GmsvConfirmDestinationAtGuildLobbyPvP out_;
			Boxers.Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out out_, v);

			if (self.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP != null) {
				self.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP(out_);
			}

			return self.recvGmsvConfirmDestinationAtGuildLobbyPvP(out_);
		}
		
		protected virtual int recvGmsvShortOfStaminaWhenPartyLeaderChange(GmsvShortOfStaminaWhenPartyLeaderChange param) {
			return 0;
		}
		
		/// <summary>
		/// The stamina-shortage message on a party leader change follows the same order: the
		/// delegate fires before the overridable hook.
		/// </summary>
		private static int recvGmsvShortOfStaminaWhenPartyLeaderChange(CGmClCliBase self, IDecoded v)
		{
			GmsvShortOfStaminaWhenPartyLeaderChange out_;
			Boxers.Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out out_, v);

			if (self.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange != null) {
				self.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange(out_);
			}

			return self.recvGmsvShortOfStaminaWhenPartyLeaderChange(out_);
		}
		
		protected virtual int recvGmsvGuildLobbyKicked(GmsvGuildLobbyKicked param) {
			return 0;
		}
		
		/// <summary>
		/// A kick from the guild lobby is passed to listeners and then to the hook. Any exception
		/// either one throws leaves through Dispatch.
		/// </summary>
		private static int recvGmsvGuildLobbyKicked(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildLobbyKicked out_;
			Boxers.Unbox_GmsvGuildLobbyKicked(out out_, v);

			if (self.OnRecvGmsvGuildLobbyKicked != null) {
				self.OnRecvGmsvGuildLobbyKicked(out_);
			}

			return self.recvGmsvGuildLobbyKicked(out_);
		}
		
		protected virtual int recvGmsvLobbyReadyRequestResult(GmsvLobbyReadyRequestResult param) {
			return 0;
		}
		
		/// <summary>
		/// The ready-request result is unboxed into GmsvLobbyReadyRequestResult, and the hook's
		/// integer becomes this adapter's return value.
		/// </summary>
		private static int recvGmsvLobbyReadyRequestResult(CGmClCliBase self, IDecoded v)
		{
			GmsvLobbyReadyRequestResult out_;
			Boxers.Unbox_GmsvLobbyReadyRequestResult(out out_, v);

			if (self.OnRecvGmsvLobbyReadyRequestResult != null) {
				self.OnRecvGmsvLobbyReadyRequestResult(out_);
			}

			return self.recvGmsvLobbyReadyRequestResult(out_);
		}
		
		/// <summary>
		/// Base hook for the lobby start failure message: it ignores param and returns 0.
		/// Overriding it is how a subclass acts on this message.
		/// </summary>
		protected virtual int recvGmsvLobbyStartFailure(GmsvLobbyStartFailure param) {
			return 0;
		}
		
	}
}
