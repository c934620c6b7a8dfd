/*
 * Turns decoded server messages into typed calls on the client. Each private static receiver
 * unboxes an IDecoded value into its message type with the matching Boxers.Unbox_ method, invokes
 * the matching OnRecv member if it is not null, and then hands the same value to a protected
 * virtual hook. The hook's int becomes the receiver's result. The hooks return 0 here, so a
 * subclass changes that result or adds handling by overriding them, while other code can watch the
 * same messages through the OnRecv members. Messages cover experience, characters, revival,
 * status, stamina, appearance, movement, skills, damage and warping.
 */
namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{

		/// <summary>
		/// Base hook for GmsvAddExp: it ignores param and returns 0, so a client that does not
		/// override it still gets 0 back from the receiver below. An override gets the value only
		/// after any OnRecvGmsvAddExp subscribers have already seen it.
		/// </summary>
		protected virtual int recvGmsvAddExp(GmsvAddExp param)
		{
			return 0;
		}

		/// <summary>
		/// Receiver for GmsvAddExp. It is static and takes the client as self, so it needs no bound
		/// instance. self must not be null, because it is dereferenced for both the subscriber
		/// check and the hook call. The result is whatever the hook returns.
		/// </summary>
		private static int recvGmsvAddExp(CGmClCliBase self, IDecoded v)
		{
			// No initializer is needed: C# requires Unbox_GmsvAddExp to assign its out parameter
			// before returning, so vv is definitely assigned on the next line.
			GmsvAddExp vv;
			// Unboxing comes first; if it throws, neither the subscribers nor the hook see this
			// message.
			Boxers.Unbox_GmsvAddExp(out vv, v);
			// Subscribers run before the hook, so they observe the message even when no override
			// exists. If a subscriber throws, the hook never runs and nothing is returned.
			if (self.OnRecvGmsvAddExp != null) self.OnRecvGmsvAddExp.Invoke(vv);
			// With a single GmsvAddExp argument, this call binds to the protected instance
			// overload, not to this static one. Virtual dispatch then runs a subclass override,
			// even though the call is made from a static method of the base class.
			return self.recvGmsvAddExp(vv);
		}
		/// <summary>
		/// Base hook for GmsvLvUp, returning 0. Overriding it is how a subclass handles this
		/// message without subscribing to OnRecvGmsvLvUp.
		/// </summary>
		protected virtual int recvGmsvLvUp(GmsvLvUp param)
		{
			return 0;
		}

		/// <summary>
		/// Same unbox, notify, hook order as the GmsvAddExp receiver. The type taken by
		/// Unbox_GmsvLvUp must match vv exactly, because C# does not convert arguments passed by
		/// out.
		/// </summary>
		private static int recvGmsvLvUp(CGmClCliBase self, IDecoded v)
		{
			GmsvLvUp vv;
			Boxers.Unbox_GmsvLvUp(out vv, v);
			if (self.OnRecvGmsvLvUp != null) self.OnRecvGmsvLvUp.Invoke(vv);
			return self.recvGmsvLvUp(vv);
		}
		/// <summary>
		/// Base hook for GmsvPlayerList; param is unused and 0 is the only value it returns.
		/// </summary>
		protected virtual int recvGmsvPlayerList(GmsvPlayerList param)
		{
			return 0;
		}

		/// <summary>
		/// A further message type follows the same shape. It needs a hook and a static receiver
		/// sharing one name, a Boxers.Unbox_ method for the type, and an OnRecv member with the
		/// same suffix.
		/// </summary>
		private static int recvGmsvPlayerList(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerList vv;
			Boxers.Unbox_GmsvPlayerList(out vv, v);
			// OnRecvGmsvPlayerList is null while nothing is attached; without this check, Invoke
			// would throw NullReferenceException for every message nobody subscribed to.
			if (self.OnRecvGmsvPlayerList != null) self.OnRecvGmsvPlayerList.Invoke(vv);
			return self.recvGmsvPlayerList(vv);
		}
		/// <summary>
		/// GmsvCheckCharCreateRep, GmsvCharCreateRep and GmsvBeginCharacterCreate are separate
		/// types, each with its own hook and OnRecv member, so overriding one of these hooks does
		/// not cover the others.
		/// </summary>
		protected virtual int recvGmsvCheckCharCreateRep(GmsvCheckCharCreateRep param)
		{
			return 0;
		}

		private static int recvGmsvCheckCharCreateRep(CGmClCliBase self, IDecoded v)
		{
			GmsvCheckCharCreateRep vv;
			Boxers.Unbox_GmsvCheckCharCreateRep(out vv, v);
			if (self.OnRecvGmsvCheckCharCreateRep != null) self.OnRecvGmsvCheckCharCreateRep.Invoke(vv);
			// Only the hook's return value leaves this receiver; nothing the subscribers do on the
			// previous line is reflected in the result.
			return self.recvGmsvCheckCharCreateRep(vv);
		}
		protected virtual int recvGmsvCharCreateRep(GmsvCharCreateRep param)
		{
			return 0;
		}

		private static int recvGmsvCharCreateRep(CGmClCliBase self, IDecoded v)
		{
			GmsvCharCreateRep vv;
			Boxers.Unbox_GmsvCharCreateRep(out vv, v);
			if (self.OnRecvGmsvCharCreateRep != null) self.OnRecvGmsvCharCreateRep.Invoke(vv);
			return self.recvGmsvCharCreateRep(vv);
		}
		protected virtual int recvGmsvBeginCharacterCreate(GmsvBeginCharacterCreate param)
		{
			return 0;
		}

		private static int recvGmsvBeginCharacterCreate(CGmClCliBase self, IDecoded v)
		{
			GmsvBeginCharacterCreate vv;
			Boxers.Unbox_GmsvBeginCharacterCreate(out vv, v);
			if (self.OnRecvGmsvBeginCharacterCreate != null) self.OnRecvGmsvBeginCharacterCreate.Invoke(vv);
			return self.recvGmsvBeginCharacterCreate(vv);
		}
		/// <summary>
		/// Base hook for GmsvResultOfCheckingToAllowCharDelete, returning 0. GmsvCharDeleteRep
		/// below comes through a separate hook.
		/// </summary>
		protected virtual int recvGmsvResultOfCheckingToAllowCharDelete(GmsvResultOfCheckingToAllowCharDelete param)
		{
			return 0;
		}

		private static int recvGmsvResultOfCheckingToAllowCharDelete(CGmClCliBase self, IDecoded v)
		{
			GmsvResultOfCheckingToAllowCharDelete vv;
			Boxers.Unbox_GmsvResultOfCheckingToAllowCharDelete(out vv, v);
			// vv goes to both the subscribers and the hook. If the message type is a struct, each
			// gets its own copy. If it is a class, they share one object, so a subscriber that
			// changes it also changes what the hook sees.
			if (self.OnRecvGmsvResultOfCheckingToAllowCharDelete != null) self.OnRecvGmsvResultOfCheckingToAllowCharDelete.Invoke(vv);
			return self.recvGmsvResultOfCheckingToAllowCharDelete(vv);
		}
		protected virtual int recvGmsvCharDeleteRep(GmsvCharDeleteRep param)
		{
			return 0;
		}

		private static int recvGmsvCharDeleteRep(CGmClCliBase self, IDecoded v)
		{
			GmsvCharDeleteRep vv;
			Boxers.Unbox_GmsvCharDeleteRep(out vv, v);
			if (self.OnRecvGmsvCharDeleteRep != null) self.OnRecvGmsvCharDeleteRep.Invoke(vv);
			return self.recvGmsvCharDeleteRep(vv);
		}
		/// <summary>
		/// Base hook for GmsvCharLoginRep. Like the other hooks here it returns 0 and keeps no
		/// state, so overriding it affects no other receiver.
		/// </summary>
		protected virtual int recvGmsvCharLoginRep(GmsvCharLoginRep param)
		{
			return 0;
		}

		private static int recvGmsvCharLoginRep(CGmClCliBase self, IDecoded v)
		{
			GmsvCharLoginRep vv;
			Boxers.Unbox_GmsvCharLoginRep(out vv, v);
			if (self.OnRecvGmsvCharLoginRep != null) self.OnRecvGmsvCharLoginRep.Invoke(vv);
			return self.recvGmsvCharLoginRep(vv);
		}
		protected virtual int recvGmsvCharLogoutRep(GmsvCharLogoutRep param)
		{
			return 0;
		}

		private static int recvGmsvCharLogoutRep(CGmClCliBase self, IDecoded v)
		{
			GmsvCharLogoutRep vv;
			Boxers.Unbox_GmsvCharLogoutRep(out vv, v);
			if (self.OnRecvGmsvCharLogoutRep != null) self.OnRecvGmsvCharLogoutRep.Invoke(vv);
			return self.recvGmsvCharLogoutRep(vv);
		}
		/// <summary>
		/// Base hook for GmsvCharEjected. An override receives the unboxed message only after
		/// OnRecvGmsvCharEjected subscribers have run.
		/// </summary>
		protected virtual int recvGmsvCharEjected(GmsvCharEjected param)
		{
			return 0;
		}

		private static int recvGmsvCharEjected(CGmClCliBase self, IDecoded v)
		{
			GmsvCharEjected vv;
			Boxers.Unbox_GmsvCharEjected(out vv, v);
			if (self.OnRecvGmsvCharEjected != null) self.OnRecvGmsvCharEjected.Invoke(vv);
			return self.recvGmsvCharEjected(vv);
		}
		protected virtual int recvGmsvPingResponse(GmsvPingResponse param)
		{
			return 0;
		}

		private static int recvGmsvPingResponse(CGmClCliBase self, IDecoded v)
		{
			GmsvPingResponse vv;
			Boxers.Unbox_GmsvPingResponse(out vv, v);
			if (self.OnRecvGmsvPingResponse != null) self.OnRecvGmsvPingResponse.Invoke(vv);
			// If an override of recvGmsvPingResponse returns a non-zero value, the receiver passes
			// it back unchanged.
			return self.recvGmsvPingResponse(vv);
		}
		protected virtual int recvGmsvPlayerFlagNotify(GmsvPlayerFlagNotify param)
		{
			return 0;
		}

		private static int recvGmsvPlayerFlagNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerFlagNotify vv;
			Boxers.Unbox_GmsvPlayerFlagNotify(out vv, v);
			if (self.OnRecvGmsvPlayerFlagNotify != null) self.OnRecvGmsvPlayerFlagNotify.Invoke(vv);
			return self.recvGmsvPlayerFlagNotify(vv);
		}
		protected virtual int recvGmsvSomeoneDiedNotify(GmsvSomeoneDiedNotify param)
		{
			return 0;
		}

		private static int recvGmsvSomeoneDiedNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvSomeoneDiedNotify vv;
			Boxers.Unbox_GmsvSomeoneDiedNotify(out vv, v);
			if (self.OnRecvGmsvSomeoneDiedNotify != null) self.OnRecvGmsvSomeoneDiedNotify.Invoke(vv);
			return self.recvGmsvSomeoneDiedNotify(vv);
		}
		/// <summary>
		/// Revival handling is split across GmsvOpenRevivalWindowOrAutoRevival,
		/// GmsvResponseRevival, GmsvRaidOpenRevivalWindow, GmsvResponseReviveByVLPoint and
		/// GmsvSomeoneRevivalNotify. Each is routed through its own receiver, OnRecv member and
		/// hook.
		/// </summary>
		protected virtual int recvGmsvOpenRevivalWindowOrAutoRevival(GmsvOpenRevivalWindowOrAutoRevival param)
		{
			return 0;
		}

		private static int recvGmsvOpenRevivalWindowOrAutoRevival(CGmClCliBase self, IDecoded v)
		{
			GmsvOpenRevivalWindowOrAutoRevival vv;
			Boxers.Unbox_GmsvOpenRevivalWindowOrAutoRevival(out vv, v);
			if (self.OnRecvGmsvOpenRevivalWindowOrAutoRevival != null) self.OnRecvGmsvOpenRevivalWindowOrAutoRevival.Invoke(vv);
			return self.recvGmsvOpenRevivalWindowOrAutoRevival(vv);
		}
		protected virtual int recvGmsvResponseRevival(GmsvResponseRevival param)
		{
			return 0;
		}

		private static int recvGmsvResponseRevival(CGmClCliBase self, IDecoded v)
		{
			GmsvResponseRevival vv;
			Boxers.Unbox_GmsvResponseRevival(out vv, v);
			if (self.OnRecvGmsvResponseRevival != null) self.OnRecvGmsvResponseRevival.Invoke(vv);
			return self.recvGmsvResponseRevival(vv);
		}
		protected virtual int recvGmsvRaidOpenRevivalWindow(GmsvRaidOpenRevivalWindow param)
		{
			return 0;
		}

		private static int recvGmsvRaidOpenRevivalWindow(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidOpenRevivalWindow vv;
			Boxers.Unbox_GmsvRaidOpenRevivalWindow(out vv, v);
			if (self.OnRecvGmsvRaidOpenRevivalWindow != null) self.OnRecvGmsvRaidOpenRevivalWindow.Invoke(vv);
			return self.recvGmsvRaidOpenRevivalWindow(vv);
		}
		protected virtual int recvGmsvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint param)
		{
			return 0;
		}

		private static int recvGmsvResponseReviveByVLPoint(CGmClCliBase self, IDecoded v)
		{
			GmsvResponseReviveByVLPoint vv;
			Boxers.Unbox_GmsvResponseReviveByVLPoint(out vv, v);
			if (self.OnRecvGmsvResponseReviveByVLPoint != null) self.OnRecvGmsvResponseReviveByVLPoint.Invoke(vv);
			return self.recvGmsvResponseReviveByVLPoint(vv);
		}
		protected virtual int recvGmsvSomeoneRevivalNotify(GmsvSomeoneRevivalNotify param)
		{
			return 0;
		}

		private static int recvGmsvSomeoneRevivalNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvSomeoneRevivalNotify vv;
			Boxers.Unbox_GmsvSomeoneRevivalNotify(out vv, v);
			if (self.OnRecvGmsvSomeoneRevivalNotify != null) self.OnRecvGmsvSomeoneRevivalNotify.Invoke(vv);
			return self.recvGmsvSomeoneRevivalNotify(vv);
		}
		/// <summary>
		/// Base hook for GmsvReturnTownByCompulsionNotify; it returns 0 and does nothing with
		/// param.
		/// </summary>
		protected virtual int recvGmsvReturnTownByCompulsionNotify(GmsvReturnTownByCompulsionNotify param)
		{
			return 0;
		}

		private static int recvGmsvReturnTownByCompulsionNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvReturnTownByCompulsionNotify vv;
			Boxers.Unbox_GmsvReturnTownByCompulsionNotify(out vv, v);
			if (self.OnRecvGmsvReturnTownByCompulsionNotify != null) self.OnRecvGmsvReturnTownByCompulsionNotify.Invoke(vv);
			return self.recvGmsvReturnTownByCompulsionNotify(vv);
		}
		/// <summary>
		/// Base hook for GmsvTellClearedMissions, returning 0. GmsvTellCompletedDungeons below has
		/// its own separate hook.
		/// </summary>
		protected virtual int recvGmsvTellClearedMissions(GmsvTellClearedMissions param)
		{
			return 0;
		}

		private static int recvGmsvTellClearedMissions(CGmClCliBase self, IDecoded v)
		{
			GmsvTellClearedMissions vv;
			Boxers.Unbox_GmsvTellClearedMissions(out vv, v);
			if (self.OnRecvGmsvTellClearedMissions != null) self.OnRecvGmsvTellClearedMissions.Invoke(vv);
			return self.recvGmsvTellClearedMissions(vv);
		}
		protected virtual int recvGmsvTellCompletedDungeons(GmsvTellCompletedDungeons param)
		{
			return 0;
		}

		private static int recvGmsvTellCompletedDungeons(CGmClCliBase self, IDecoded v)
		{
			GmsvTellCompletedDungeons vv;
			Boxers.Unbox_GmsvTellCompletedDungeons(out vv, v);
			if (self.OnRecvGmsvTellCompletedDungeons != null) self.OnRecvGmsvTellCompletedDungeons.Invoke(vv);
			return self.recvGmsvTellCompletedDungeons(vv);
		}
		/// <summary>
		/// Each status message has its own hook: GmsvBasicCharStatusChanged, GmsvNpcStatusChanged,
		/// GmsvVolatileCharStatusChanged and GmsvPlayerStatusChanged, plus the style, main
		/// equipment, online state and group changes. A subclass overrides only the ones it needs.
		/// </summary>
		protected virtual int recvGmsvBasicCharStatusChanged(GmsvBasicCharStatusChanged param)
		{
			return 0;
		}

		private static int recvGmsvBasicCharStatusChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvBasicCharStatusChanged vv;
			Boxers.Unbox_GmsvBasicCharStatusChanged(out vv, v);
			if (self.OnRecvGmsvBasicCharStatusChanged != null) self.OnRecvGmsvBasicCharStatusChanged.Invoke(vv);
			return self.recvGmsvBasicCharStatusChanged(vv);
		}
		protected virtual int recvGmsvNpcStatusChanged(GmsvNpcStatusChanged param)
		{
			return 0;
		}

		private static int recvGmsvNpcStatusChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvNpcStatusChanged vv;
			Boxers.Unbox_GmsvNpcStatusChanged(out vv, v);
			if (self.OnRecvGmsvNpcStatusChanged != null) self.OnRecvGmsvNpcStatusChanged.Invoke(vv);
			return self.recvGmsvNpcStatusChanged(vv);
		}
		protected virtual int recvGmsvVolatileCharStatusChanged(GmsvVolatileCharStatusChanged param)
		{
			return 0;
		}

		private static int recvGmsvVolatileCharStatusChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvVolatileCharStatusChanged vv;
			Boxers.Unbox_GmsvVolatileCharStatusChanged(out vv, v);
			if (self.OnRecvGmsvVolatileCharStatusChanged != null) self.OnRecvGmsvVolatileCharStatusChanged.Invoke(vv);
			// The receiver's result here is the return of recvGmsvVolatileCharStatusChanged, which
			// is 0 unless overridden.
			return self.recvGmsvVolatileCharStatusChanged(vv);
		}
		protected virtual int recvGmsvPlayerStatusChanged(GmsvPlayerStatusChanged param)
		{
			return 0;
		}

		private static int recvGmsvPlayerStatusChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerStatusChanged vv;
			Boxers.Unbox_GmsvPlayerStatusChanged(out vv, v);
			if (self.OnRecvGmsvPlayerStatusChanged != null) self.OnRecvGmsvPlayerStatusChanged.Invoke(vv);
			return self.recvGmsvPlayerStatusChanged(vv);
		}
		protected virtual int recvGmsvPlayerStyleChanged(GmsvPlayerStyleChanged param)
		{
			return 0;
		}

		private static int recvGmsvPlayerStyleChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerStyleChanged vv;
			Boxers.Unbox_GmsvPlayerStyleChanged(out vv, v);
			if (self.OnRecvGmsvPlayerStyleChanged != null) self.OnRecvGmsvPlayerStyleChanged.Invoke(vv);
			return self.recvGmsvPlayerStyleChanged(vv);
		}
		protected virtual int recvGmsvPlayerMainEquipmentsChanged(GmsvPlayerMainEquipmentsChanged param)
		{
			return 0;
		}

		private static int recvGmsvPlayerMainEquipmentsChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerMainEquipmentsChanged vv;
			Boxers.Unbox_GmsvPlayerMainEquipmentsChanged(out vv, v);
			if (self.OnRecvGmsvPlayerMainEquipmentsChanged != null) self.OnRecvGmsvPlayerMainEquipmentsChanged.Invoke(vv);
			return self.recvGmsvPlayerMainEquipmentsChanged(vv);
		}
		protected virtual int recvGmsvPlayerOnlineStateChanged(GmsvPlayerOnlineStateChanged param)
		{
			return 0;
		}

		private static int recvGmsvPlayerOnlineStateChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerOnlineStateChanged vv;
			Boxers.Unbox_GmsvPlayerOnlineStateChanged(out vv, v);
			if (self.OnRecvGmsvPlayerOnlineStateChanged != null) self.OnRecvGmsvPlayerOnlineStateChanged.Invoke(vv);
			return self.recvGmsvPlayerOnlineStateChanged(vv);
		}
		protected virtual int recvGmsvCharGroupChanged(GmsvCharGroupChanged param)
		{
			return 0;
		}

		private static int recvGmsvCharGroupChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvCharGroupChanged vv;
			Boxers.Unbox_GmsvCharGroupChanged(out vv, v);
			if (self.OnRecvGmsvCharGroupChanged != null) self.OnRecvGmsvCharGroupChanged.Invoke(vv);
			return self.recvGmsvCharGroupChanged(vv);
		}
		/// <summary>
		/// Base hook for GmsvNpcHateChanged, returning 0.
		/// </summary>
		protected virtual int recvGmsvNpcHateChanged(GmsvNpcHateChanged param)
		{
			return 0;
		}

		private static int recvGmsvNpcHateChanged(CGmClCliBase self, IDecoded v)
		{
			GmsvNpcHateChanged vv;
			Boxers.Unbox_GmsvNpcHateChanged(out vv, v);
			if (self.OnRecvGmsvNpcHateChanged != null) self.OnRecvGmsvNpcHateChanged.Invoke(vv);
			return self.recvGmsvNpcHateChanged(vv);
		}
		/// <summary>
		/// Stamina and raid point messages follow. Each notification and reply type has its own
		/// hook returning 0 by default.
		/// </summary>
		protected virtual int recvGmsvStaminaNotify(GmsvStaminaNotify param)
		{
			return 0;
		}

		private static int recvGmsvStaminaNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvStaminaNotify vv;
			Boxers.Unbox_GmsvStaminaNotify(out vv, v);
			if (self.OnRecvGmsvStaminaNotify != null) self.OnRecvGmsvStaminaNotify.Invoke(vv);
			return self.recvGmsvStaminaNotify(vv);
		}
		protected virtual int recvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param)
		{
			return 0;
		}

		private static int recvGmsvStaminaPaymentInformation(CGmClCliBase self, IDecoded v)
		{
			GmsvStaminaPaymentInformation vv;
			Boxers.Unbox_GmsvStaminaPaymentInformation(out vv, v);
			if (self.OnRecvGmsvStaminaPaymentInformation != null) self.OnRecvGmsvStaminaPaymentInformation.Invoke(vv);
			return self.recvGmsvStaminaPaymentInformation(vv);
		}
		protected virtual int recvGmsvStaminaPaymentRequestReply(GmsvStaminaPaymentRequestReply param)
		{
			return 0;
		}

		private static int recvGmsvStaminaPaymentRequestReply(CGmClCliBase self, IDecoded v)
		{
			GmsvStaminaPaymentRequestReply vv;
			Boxers.Unbox_GmsvStaminaPaymentRequestReply(out vv, v);
			if (self.OnRecvGmsvStaminaPaymentRequestReply != null) self.OnRecvGmsvStaminaPaymentRequestReply.Invoke(vv);
			return self.recvGmsvStaminaPaymentRequestReply(vv);
		}
		protected virtual int recvGmsvRaidPointPaymentRequestReply(GmsvRaidPointPaymentRequestReply param)
		{
			return 0;
		}

		private static int recvGmsvRaidPointPaymentRequestReply(CGmClCliBase self, IDecoded v)
		{
			GmsvRaidPointPaymentRequestReply vv;
			Boxers.Unbox_GmsvRaidPointPaymentRequestReply(out vv, v);
			if (self.OnRecvGmsvRaidPointPaymentRequestReply != null) self.OnRecvGmsvRaidPointPaymentRequestReply.Invoke(vv);
			return self.recvGmsvRaidPointPaymentRequestReply(vv);
		}
		protected virtual int recvGmsvRefreshRaidPointReply(GmsvRefreshRaidPointReply param)
		{
			return 0;
		}

		private static int recvGmsvRefreshRaidPointReply(CGmClCliBase self, IDecoded v)
		{
			GmsvRefreshRaidPointReply vv;
			Boxers.Unbox_GmsvRefreshRaidPointReply(out vv, v);
			if (self.OnRecvGmsvRefreshRaidPointReply != null) self.OnRecvGmsvRefreshRaidPointReply.Invoke(vv);
			return self.recvGmsvRefreshRaidPointReply(vv);
		}
		/// <summary>
		/// Base hook for GmsvPlayerAppear. GmsvNpcAppear, GmsvDisappear and GmsvPopAppearNpc are
		/// different message types with their own hooks.
		/// </summary>
		protected virtual int recvGmsvPlayerAppear(GmsvPlayerAppear param)
		{
			return 0;
		}

		private static int recvGmsvPlayerAppear(CGmClCliBase self, IDecoded v)
		{
			GmsvPlayerAppear vv;
			Boxers.Unbox_GmsvPlayerAppear(out vv, v);
			if (self.OnRecvGmsvPlayerAppear != null) self.OnRecvGmsvPlayerAppear.Invoke(vv);
			return self.recvGmsvPlayerAppear(vv);
		}
		protected virtual int recvGmsvNpcAppear(GmsvNpcAppear param)
		{
			return 0;
		}

		private static int recvGmsvNpcAppear(CGmClCliBase self, IDecoded v)
		{
			GmsvNpcAppear vv;
			Boxers.Unbox_GmsvNpcAppear(out vv, v);
			if (self.OnRecvGmsvNpcAppear != null) self.OnRecvGmsvNpcAppear.Invoke(vv);
			return self.recvGmsvNpcAppear(vv);
		}
		protected virtual int recvGmsvDisappear(GmsvDisappear param)
		{
			return 0;
		}

		private static int recvGmsvDisappear(CGmClCliBase self, IDecoded v)
		{
			GmsvDisappear vv;
			Boxers.Unbox_GmsvDisappear(out vv, v);
			if (self.OnRecvGmsvDisappear != null) self.OnRecvGmsvDisappear.Invoke(vv);
			return self.recvGmsvDisappear(vv);
		}
		protected virtual int recvGmsvPopAppearNpc(GmsvPopAppearNpc param)
		{
			return 0;
		}

		private static int recvGmsvPopAppearNpc(CGmClCliBase self, IDecoded v)
		{
			GmsvPopAppearNpc vv;
			Boxers.Unbox_GmsvPopAppearNpc(out vv, v);
			if (self.OnRecvGmsvPopAppearNpc != null) self.OnRecvGmsvPopAppearNpc.Invoke(vv);
			return self.recvGmsvPopAppearNpc(vv);
		}
		/// <summary>
		/// Base hook for GmsvMove. GmsvMoveLock is a separate type with its own receiver, so an
		/// override here never sees it.
		/// </summary>
		protected virtual int recvGmsvMove(GmsvMove param)
		{
			return 0;
		}

		private static int recvGmsvMove(CGmClCliBase self, IDecoded v)
		{
			GmsvMove vv;
			Boxers.Unbox_GmsvMove(out vv, v);
			if (self.OnRecvGmsvMove != null) self.OnRecvGmsvMove.Invoke(vv);
			return self.recvGmsvMove(vv);
		}
		protected virtual int recvGmsvMoveLock(GmsvMoveLock param)
		{
			return 0;
		}

		private static int recvGmsvMoveLock(CGmClCliBase self, IDecoded v)
		{
			GmsvMoveLock vv;
			Boxers.Unbox_GmsvMoveLock(out vv, v);
			if (self.OnRecvGmsvMoveLock != null) self.OnRecvGmsvMoveLock.Invoke(vv);
			return self.recvGmsvMoveLock(vv);
		}

		/// <summary>
		/// GmsvUseSkill, GmsvLinkSkill, GmsvCounterSkill and GmsvUseSkillResult each have their own
		/// hook, so overriding one does not receive the others.
		/// </summary>
		protected virtual int recvGmsvUseSkill(GmsvUseSkill param)
		{
			return 0;
		}

		private static int recvGmsvUseSkill(CGmClCliBase self, IDecoded v)
		{
			GmsvUseSkill vv;
			Boxers.Unbox_GmsvUseSkill(out vv, v);
			if (self.OnRecvGmsvUseSkill != null) self.OnRecvGmsvUseSkill.Invoke(vv);
			return self.recvGmsvUseSkill(vv);
		}

		protected virtual int recvGmsvLinkSkill(GmsvLinkSkill param)
		{
			return 0;
		}

		private static int recvGmsvLinkSkill(CGmClCliBase self, IDecoded v)
		{
			GmsvLinkSkill vv;
			Boxers.Unbox_GmsvLinkSkill(out vv, v);
			if (self.OnRecvGmsvLinkSkill != null) self.OnRecvGmsvLinkSkill.Invoke(vv);
			return self.recvGmsvLinkSkill(vv);
		}

		protected virtual int recvGmsvCounterSkill(GmsvCounterSkill param)
		{
			return 0;
		}

		private static int recvGmsvCounterSkill(CGmClCliBase self, IDecoded v)
		{
			GmsvCounterSkill vv;
			Boxers.Unbox_GmsvCounterSkill(out vv, v);
			if (self.OnRecvGmsvCounterSkill != null) self.OnRecvGmsvCounterSkill.Invoke(vv);
			return self.recvGmsvCounterSkill(vv);
		}

		protected virtual int recvGmsvUseSkillResult(GmsvUseSkillResult param)
		{
			return 0;
		}

		private static int recvGmsvUseSkillResult(CGmClCliBase self, IDecoded v)
		{
			GmsvUseSkillResult vv;
			Boxers.Unbox_GmsvUseSkillResult(out vv, v);
			if (self.OnRecvGmsvUseSkillResult != null) self.OnRecvGmsvUseSkillResult.Invoke(vv);
			return self.recvGmsvUseSkillResult(vv);
		}

		/// <summary>
		/// Base hook for GmsvSetCoolTime, returning 0.
		/// </summary>
		protected virtual int recvGmsvSetCoolTime(GmsvSetCoolTime param)
		{
			return 0;
		}

		private static int recvGmsvSetCoolTime(CGmClCliBase self, IDecoded v)
		{
			GmsvSetCoolTime vv;
			Boxers.Unbox_GmsvSetCoolTime(out vv, v);
			if (self.OnRecvGmsvSetCoolTime != null) self.OnRecvGmsvSetCoolTime.Invoke(vv);
			return self.recvGmsvSetCoolTime(vv);
		}

		/// <summary>
		/// Base hook for GmsvCancelMissile, returning 0 and ignoring param.
		/// </summary>
		protected virtual int recvGmsvCancelMissile(GmsvCancelMissile param)
		{
			return 0;
		}

		private static int recvGmsvCancelMissile(CGmClCliBase self, IDecoded v)
		{
			GmsvCancelMissile vv;
			Boxers.Unbox_GmsvCancelMissile(out vv, v);
			if (self.OnRecvGmsvCancelMissile != null) self.OnRecvGmsvCancelMissile.Invoke(vv);
			return self.recvGmsvCancelMissile(vv);
		}

		/// <summary>
		/// Base hook for GmsvDamage. An override here does not receive GmsvReflectionDamage, which
		/// comes through its own hook below.
		/// </summary>
		protected virtual int recvGmsvDamage(GmsvDamage param)
		{
			return 0;
		}

		private static int recvGmsvDamage(CGmClCliBase self, IDecoded v)
		{
			GmsvDamage vv;
			Boxers.Unbox_GmsvDamage(out vv, v);
			if (self.OnRecvGmsvDamage != null) self.OnRecvGmsvDamage.Invoke(vv);
			// The damage hook runs only after OnRecvGmsvDamage subscribers, and its int is this
			// receiver's result.
			return self.recvGmsvDamage(vv);
		}

		protected virtual int recvGmsvReflectionDamage(GmsvReflectionDamage param)
		{
			return 0;
		}

		private static int recvGmsvReflectionDamage(CGmClCliBase self, IDecoded v)
		{
			GmsvReflectionDamage vv;
			Boxers.Unbox_GmsvReflectionDamage(out vv, v);
			if (self.OnRecvGmsvReflectionDamage != null) self.OnRecvGmsvReflectionDamage.Invoke(vv);
			return self.recvGmsvReflectionDamage(vv);
		}

		/// <summary>
		/// Base hook for GmsvRecovery, returning 0.
		/// </summary>
		protected virtual int recvGmsvRecovery(GmsvRecovery param)
		{
			return 0;
		}

		private static int recvGmsvRecovery(CGmClCliBase self, IDecoded v)
		{
			GmsvRecovery vv;
			Boxers.Unbox_GmsvRecovery(out vv, v);
			if (self.OnRecvGmsvRecovery != null) self.OnRecvGmsvRecovery.Invoke(vv);
			return self.recvGmsvRecovery(vv);
		}

		/// <summary>
		/// Adding and removing abnormal states arrive through two separate receivers. Any state a
		/// subclass builds from them is updated only through the two hooks it overrides.
		/// </summary>
		protected virtual int recvGmsvAddAbnormalState(GmsvAddAbnormalState param)
		{
			return 0;
		}

		private static int recvGmsvAddAbnormalState(CGmClCliBase self, IDecoded v)
		{
			GmsvAddAbnormalState vv;
			Boxers.Unbox_GmsvAddAbnormalState(out vv, v);
			if (self.OnRecvGmsvAddAbnormalState != null) self.OnRecvGmsvAddAbnormalState.Invoke(vv);
			return self.recvGmsvAddAbnormalState(vv);
		}

		protected virtual int recvGmsvRemoveAbnormalState(GmsvRemoveAbnormalState param)
		{
			return 0;
		}

		private static int recvGmsvRemoveAbnormalState(CGmClCliBase self, IDecoded v)
		{
			GmsvRemoveAbnormalState vv;
			Boxers.Unbox_GmsvRemoveAbnormalState(out vv, v);
			if (self.OnRecvGmsvRemoveAbnormalState != null) self.OnRecvGmsvRemoveAbnormalState.Invoke(vv);
			return self.recvGmsvRemoveAbnormalState(vv);
		}

		/// <summary>
		/// Warp messages start here. Confirmation, response to a request, appointment time and
		/// cancel result each have a separate hook returning 0.
		/// </summary>
		protected virtual int recvGmsvConfirmWarpToAreaMap(GmsvConfirmWarpToAreaMap param)
		{
			return 0;
		}

		private static int recvGmsvConfirmWarpToAreaMap(CGmClCliBase self, IDecoded v)
		{
			GmsvConfirmWarpToAreaMap vv;
			Boxers.Unbox_GmsvConfirmWarpToAreaMap(out vv, v);
			if (self.OnRecvGmsvConfirmWarpToAreaMap != null) self.OnRecvGmsvConfirmWarpToAreaMap.Invoke(vv);
			// As in every receiver, a null OnRecvGmsvConfirmWarpToAreaMap just skips notification,
			// and the hook still runs.
			return self.recvGmsvConfirmWarpToAreaMap(vv);
		}

		protected virtual int recvGmsvResponseToRequestWarp(GmsvResponseToRequestWarp param)
		{
			return 0;
		}

		private static int recvGmsvResponseToRequestWarp(CGmClCliBase self, IDecoded v)
		{
			GmsvResponseToRequestWarp vv;
			Boxers.Unbox_GmsvResponseToRequestWarp(out vv, v);
			if (self.OnRecvGmsvResponseToRequestWarp != null) self.OnRecvGmsvResponseToRequestWarp.Invoke(vv);
			return self.recvGmsvResponseToRequestWarp(vv);
		}

		protected virtual int recvGmsvAppointmentTimeNotify(GmsvAppointmentTimeNotify param)
		{
			return 0;
		}

		private static int recvGmsvAppointmentTimeNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvAppointmentTimeNotify vv;
			Boxers.Unbox_GmsvAppointmentTimeNotify(out vv, v);
			if (self.OnRecvGmsvAppointmentTimeNotify != null) self.OnRecvGmsvAppointmentTimeNotify.Invoke(vv);
			return self.recvGmsvAppointmentTimeNotify(vv);
		}

		protected virtual int recvGmsvWarpCancelResult(GmsvWarpCancelResult param)
		{
			return 0;
		}

		private static int recvGmsvWarpCancelResult(CGmClCliBase self, IDecoded v)
		{
			GmsvWarpCancelResult vv;
			Boxers.Unbox_GmsvWarpCancelResult(out vv, v);
			if (self.OnRecvGmsvWarpCancelResult != null) self.OnRecvGmsvWarpCancelResult.Invoke(vv);
			return self.recvGmsvWarpCancelResult(vv);
		}

		/// <summary>
		/// Base hook for GmsvOverMaxStamina. GmsvNotEnoughStamina is a separate type with its own
		/// hook.
		/// </summary>
		protected virtual int recvGmsvOverMaxStamina(GmsvOverMaxStamina param)
		{
			return 0;
		}

		private static int recvGmsvOverMaxStamina(CGmClCliBase self, IDecoded v)
		{
			GmsvOverMaxStamina vv;
			Boxers.Unbox_GmsvOverMaxStamina(out vv, v);
			if (self.OnRecvGmsvOverMaxStamina != null) self.OnRecvGmsvOverMaxStamina.Invoke(vv);
			return self.recvGmsvOverMaxStamina(vv);
		}

		protected virtual int recvGmsvNotEnoughStamina(GmsvNotEnoughStamina param)
		{
			return 0;
		}

		private static int recvGmsvNotEnoughStamina(CGmClCliBase self, IDecoded v)
		{
			GmsvNotEnoughStamina vv;
			Boxers.Unbox_GmsvNotEnoughStamina(out vv, v);
			if (self.OnRecvGmsvNotEnoughStamina != null) self.OnRecvGmsvNotEnoughStamina.Invoke(vv);
			// The receiver returns the hook's value, 0 unless a subclass overrides
			// recvGmsvNotEnoughStamina.
			return self.recvGmsvNotEnoughStamina(vv);
		}

		/// <summary>
		/// Base hook for GmsvResultToSelectNextDestinationOfParty. Like the other hooks it returns
		/// 0 and ignores param, and an override is where a subclass handles this message.
		/// </summary>
		protected virtual int recvGmsvResultToSelectNextDestinationOfParty(GmsvResultToSelectNextDestinationOfParty param)
		{
			return 0;
		}
	}
}
