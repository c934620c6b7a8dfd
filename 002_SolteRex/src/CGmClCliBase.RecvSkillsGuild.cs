/*
 * Turns decoded server messages into typed callbacks on the client. For each message type, a
 * static method takes the client instance and an IDecoded value, unboxes it through Boxers into
 * that type's local parameter, calls the matching OnRecv handler when one is attached, and returns
 * whatever the protected virtual overload of the same name returns. The virtual overloads shown
 * here return 0 unless a derived class overrides them. A handler and an override can therefore
 * both react to one message, with the handler running first. No state is kept between calls.
 */
namespace SolteRex
{
	public partial class CGmClCliBase : CTcpClientMgr
	{
		/// <summary>
		/// The method is static with an explicit self parameter, so it can be used as a method
		/// group without binding an instance. It shares its name with an instance overload, and C#
		/// tells the two apart by their parameter lists.
		/// </summary>
		static int recvGmsvResultToSelectNextDestinationOfParty(CGmClCliBase self, IDecoded v)
		{
			GmsvResultToSelectNextDestinationOfParty param;
			// param is an out argument, so the language requires Unbox_ to assign it before it
			// returns normally. If unboxing throws, neither the handler nor the override runs.
			Boxers.Unbox_GmsvResultToSelectNextDestinationOfParty(out param, v);
			// With no handler attached the invocation is skipped, because calling a null delegate
			// would throw NullReferenceException.
			if(self.OnRecvGmsvResultToSelectNextDestinationOfParty != null)
			{
				self.OnRecvGmsvResultToSelectNextDestinationOfParty(param);
			}
			// The int returned comes from the instance overload, not from the handler, so an
			// attached handler cannot change what this dispatcher reports.
			return self.recvGmsvResultToSelectNextDestinationOfParty(param);
		}

		/// <summary>
		/// This is the override point and returns 0. A client that neither overrides it nor
		/// attaches a handler still gets 0 back from the static dispatcher for every
		/// GmsvEquipCostNotify.
		/// </summary>
		protected virtual int recvGmsvEquipCostNotify(GmsvEquipCostNotify param)
		{
			return 0;
		}

		static int recvGmsvEquipCostNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvEquipCostNotify param;
			Boxers.Unbox_GmsvEquipCostNotify(out param, v);
			// The handler runs before the virtual overload. If the handler throws, the exception
			// leaves this method and recvGmsvEquipCostNotify(param) is never reached.
			if(self.OnRecvGmsvEquipCostNotify != null)
			{
				self.OnRecvGmsvEquipCostNotify(param);
			}
			return self.recvGmsvEquipCostNotify(param);
		}

		/// <summary>
		/// Derived classes override this to act on GmsvResponseEquipItemResult. Whatever they
		/// return, for example 1, becomes the static dispatcher's result in place of the default 0.
		/// </summary>
		protected virtual int recvGmsvResponseEquipItemResult(GmsvResponseEquipItemResult param)
		{
			return 0;
		}

		static int recvGmsvResponseEquipItemResult(CGmClCliBase self, IDecoded v)
		{
			// The handler and the override below are both passed this one local, so they work from
			// the same decoded value.
			GmsvResponseEquipItemResult param;
			Boxers.Unbox_GmsvResponseEquipItemResult(out param, v);
			if(self.OnRecvGmsvResponseEquipItemResult != null)
			{
				self.OnRecvGmsvResponseEquipItemResult(param);
			}
			return self.recvGmsvResponseEquipItemResult(param);
		}

		/// <summary>
		/// Overriding this is the only way shown to make the static
		/// recvGmsvReturnToTownRequestResponse return something other than 0.
		/// </summary>
		protected virtual int recvGmsvReturnToTownRequestResponse(GmsvReturnToTownRequestResponse param)
		{
			return 0;
		}

		static int recvGmsvReturnToTownRequestResponse(CGmClCliBase self, IDecoded v)
		{
			GmsvReturnToTownRequestResponse param;
			// Unboxing must come first because both consumers need the typed value. A failure here
			// leaves both the handler and the override uncalled.
			Boxers.Unbox_GmsvReturnToTownRequestResponse(out param, v);
			if(self.OnRecvGmsvReturnToTownRequestResponse != null)
			{
				self.OnRecvGmsvReturnToTownRequestResponse(param);
			}
			return self.recvGmsvReturnToTownRequestResponse(param);
		}

		/// <summary>
		/// A subclass that overrides this still has OnRecvGmsvBreakUpParty invoked first, so work
		/// split between the two always runs handler first, then override.
		/// </summary>
		protected virtual int recvGmsvBreakUpParty(GmsvBreakUpParty param)
		{
			return 0;
		}

		static int recvGmsvBreakUpParty(CGmClCliBase self, IDecoded v)
		{
			GmsvBreakUpParty param;
			Boxers.Unbox_GmsvBreakUpParty(out param, v);
			// Attaching a handler is optional. With none attached, only the virtual overload sees
			// this GmsvBreakUpParty.
			if(self.OnRecvGmsvBreakUpParty != null)
			{
				self.OnRecvGmsvBreakUpParty(param);
			}
			return self.recvGmsvBreakUpParty(param);
		}

		/// <summary>
		/// In the base class this is a no-op that returns 0 for GmsvReturnToTown.
		/// </summary>
		protected virtual int recvGmsvReturnToTown(GmsvReturnToTown param)
		{
			return 0;
		}

		static int recvGmsvReturnToTown(CGmClCliBase self, IDecoded v)
		{
			GmsvReturnToTown param;
			Boxers.Unbox_GmsvReturnToTown(out param, v);
			if(self.OnRecvGmsvReturnToTown != null)
			{
				self.OnRecvGmsvReturnToTown(param);
			}
			// The override's result reaches the caller unchanged; nothing here adjusts or checks
			// it.
			return self.recvGmsvReturnToTown(param);
		}

		/// <summary>
		/// An override that calls base gets 0 from here. For example, returning
		/// base.recvGmsvReturnToGuildTop(param) + 2 gives the dispatcher 2.
		/// </summary>
		protected virtual int recvGmsvReturnToGuildTop(GmsvReturnToGuildTop param)
		{
			return 0;
		}

		static int recvGmsvReturnToGuildTop(CGmClCliBase self, IDecoded v)
		{
			GmsvReturnToGuildTop param;
			Boxers.Unbox_GmsvReturnToGuildTop(out param, v);
			// Any result the handler produces is discarded; only the virtual call below supplies
			// the return value.
			if(self.OnRecvGmsvReturnToGuildTop != null)
			{
				self.OnRecvGmsvReturnToGuildTop(param);
			}
			return self.recvGmsvReturnToGuildTop(param);
		}

		/// <summary>
		/// The base version ignores param entirely and returns 0.
		/// </summary>
		protected virtual int recvGmsvMessage(GmsvMessage param)
		{
			return 0;
		}

		/// <summary>
		/// The steps are decode, notify, then override. Because of that order, the handler never
		/// sees the effects of the override for the same message.
		/// </summary>
		static int recvGmsvMessage(CGmClCliBase self, IDecoded v)
		{
			GmsvMessage param;
			Boxers.Unbox_GmsvMessage(out param, v);
			if(self.OnRecvGmsvMessage != null)
			{
				self.OnRecvGmsvMessage(param);
			}
			return self.recvGmsvMessage(param);
		}

		/// <summary>
		/// With no override, the static recvGmsvLearnSkillResult yields 0 for every
		/// GmsvLearnSkillResult, whatever the message contains.
		/// </summary>
		protected virtual int recvGmsvLearnSkillResult(GmsvLearnSkillResult param)
		{
			return 0;
		}

		static int recvGmsvLearnSkillResult(CGmClCliBase self, IDecoded v)
		{
			GmsvLearnSkillResult param;
			Boxers.Unbox_GmsvLearnSkillResult(out param, v);
			// The handler is checked on self, the instance passed in, rather than on any fixed
			// object, so each client instance has its own subscribers.
			if(self.OnRecvGmsvLearnSkillResult != null)
			{
				self.OnRecvGmsvLearnSkillResult(param);
			}
			return self.recvGmsvLearnSkillResult(param);
		}

		/// <summary>
		/// Overriding this changes only the returned value and any side effects of the override; it
		/// does not stop OnRecvGmsvResponseSkillResetByVLPoint from being invoked.
		/// </summary>
		protected virtual int recvGmsvResponseSkillResetByVLPoint(GmsvResponseSkillResetByVLPoint param)
		{
			return 0;
		}

		/// <summary>
		/// The instance arrives as a parameter, so this body can reach the protected members of the
		/// CGmClCliBase it is given.
		/// </summary>
		static int recvGmsvResponseSkillResetByVLPoint(CGmClCliBase self, IDecoded v)
		{
			GmsvResponseSkillResetByVLPoint param;
			Boxers.Unbox_GmsvResponseSkillResetByVLPoint(out param, v);
			if(self.OnRecvGmsvResponseSkillResetByVLPoint != null)
			{
				self.OnRecvGmsvResponseSkillResetByVLPoint(param);
			}
			return self.recvGmsvResponseSkillResetByVLPoint(param);
		}

		/// <summary>
		/// This is the default hook for GmsvSkillResetPaymentRequestReply and always returns 0.
		/// </summary>
		protected virtual int recvGmsvSkillResetPaymentRequestReply(GmsvSkillResetPaymentRequestReply param)
		{
			return 0;
		}

		static int recvGmsvSkillResetPaymentRequestReply(CGmClCliBase self, IDecoded v)
		{
			GmsvSkillResetPaymentRequestReply param;
			// Boxers supplies a separate Unbox_ method per message type, and this one fills a
			// GmsvSkillResetPaymentRequestReply local.
			Boxers.Unbox_GmsvSkillResetPaymentRequestReply(out param, v);
			if(self.OnRecvGmsvSkillResetPaymentRequestReply != null)
			{
				self.OnRecvGmsvSkillResetPaymentRequestReply(param);
			}
			return self.recvGmsvSkillResetPaymentRequestReply(param);
		}

		/// <summary>
		/// This base overload does nothing with the ticket result and returns 0.
		/// </summary>
		protected virtual int recvGmsvSkillResetTicketResult(GmsvSkillResetTicketResult param)
		{
			return 0;
		}

		static int recvGmsvSkillResetTicketResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSkillResetTicketResult param;
			Boxers.Unbox_GmsvSkillResetTicketResult(out param, v);
			if(self.OnRecvGmsvSkillResetTicketResult != null)
			{
				self.OnRecvGmsvSkillResetTicketResult(param);
			}
			// Virtual dispatch means the most-derived override of recvGmsvSkillResetTicketResult
			// runs here, even though the call is made from a static method.
			return self.recvGmsvSkillResetTicketResult(param);
		}

		/// <summary>
		/// This returns 0 unless overridden, so the dispatcher's result for
		/// GmsvAssignSkillSlotResult defaults to 0.
		/// </summary>
		protected virtual int recvGmsvAssignSkillSlotResult(GmsvAssignSkillSlotResult param)
		{
			return 0;
		}

		static int recvGmsvAssignSkillSlotResult(CGmClCliBase self, IDecoded v)
		{
			GmsvAssignSkillSlotResult param;
			Boxers.Unbox_GmsvAssignSkillSlotResult(out param, v);
			// If one handler is attached and the override returns 3, the handler runs once and the
			// dispatcher returns 3.
			if(self.OnRecvGmsvAssignSkillSlotResult != null)
			{
				self.OnRecvGmsvAssignSkillSlotResult(param);
			}
			return self.recvGmsvAssignSkillSlotResult(param);
		}

		/// <summary>
		/// This is the virtual counterpart that the static recvGmsvTellCurrentSkillLearnStatus
		/// calls last.
		/// </summary>
		protected virtual int recvGmsvTellCurrentSkillLearnStatus(GmsvTellCurrentSkillLearnStatus param)
		{
			return 0;
		}

		static int recvGmsvTellCurrentSkillLearnStatus(CGmClCliBase self, IDecoded v)
		{
			GmsvTellCurrentSkillLearnStatus param;
			// Unboxing writes into param. An earlier value cannot be visible here, because the
			// language treats an uninitialized local as unassigned until the out call completes.
			Boxers.Unbox_GmsvTellCurrentSkillLearnStatus(out param, v);
			if(self.OnRecvGmsvTellCurrentSkillLearnStatus != null)
			{
				self.OnRecvGmsvTellCurrentSkillLearnStatus(param);
			}
			return self.recvGmsvTellCurrentSkillLearnStatus(param);
		}

		/// <summary>
		/// GmsvSearchCharacterResult reaches derived classes only through this override or through
		/// the OnRecv handler.
		/// </summary>
		protected virtual int recvGmsvSearchCharacterResult(GmsvSearchCharacterResult param)
		{
			return 0;
		}

		static int recvGmsvSearchCharacterResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSearchCharacterResult param;
			Boxers.Unbox_GmsvSearchCharacterResult(out param, v);
			// If the handler field is cleared, the message still reaches the override below.
			if(self.OnRecvGmsvSearchCharacterResult != null)
			{
				self.OnRecvGmsvSearchCharacterResult(param);
			}
			return self.recvGmsvSearchCharacterResult(param);
		}

		/// <summary>
		/// The base overload returns 0 and does nothing else with GmsvGuildMemberLogin.
		/// </summary>
		protected virtual int recvGmsvGuildMemberLogin(GmsvGuildMemberLogin param)
		{
			return 0;
		}

		static int recvGmsvGuildMemberLogin(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildMemberLogin param;
			Boxers.Unbox_GmsvGuildMemberLogin(out param, v);
			// The handler runs synchronously inside the dispatcher, so a slow handler delays the
			// override and the return.
			if(self.OnRecvGmsvGuildMemberLogin != null)
			{
				self.OnRecvGmsvGuildMemberLogin(param);
			}
			return self.recvGmsvGuildMemberLogin(param);
		}

		/// <summary>
		/// An override here sees the same GmsvGuildMemberLogout value that
		/// OnRecvGmsvGuildMemberLogout was given just before.
		/// </summary>
		protected virtual int recvGmsvGuildMemberLogout(GmsvGuildMemberLogout param)
		{
			return 0;
		}

		static int recvGmsvGuildMemberLogout(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildMemberLogout param;
			Boxers.Unbox_GmsvGuildMemberLogout(out param, v);
			if(self.OnRecvGmsvGuildMemberLogout != null)
			{
				self.OnRecvGmsvGuildMemberLogout(param);
			}
			// The call is made through self, so the override of the instance passed in is the one
			// that runs.
			return self.recvGmsvGuildMemberLogout(param);
		}

		/// <summary>
		/// This default returns 0 for GmsvGuildInfoResult.
		/// </summary>
		protected virtual int recvGmsvGuildInfoResult(GmsvGuildInfoResult param)
		{
			return 0;
		}

		static int recvGmsvGuildInfoResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildInfoResult param;
			Boxers.Unbox_GmsvGuildInfoResult(out param, v);
			// Attaching a handler and overriding this are independent: either, both or neither can
			// be present, and the code handles all four cases.
			if(self.OnRecvGmsvGuildInfoResult != null)
			{
				self.OnRecvGmsvGuildInfoResult(param);
			}
			return self.recvGmsvGuildInfoResult(param);
		}

		/// <summary>
		/// This is the place to react to GmsvChangeGuildNameResult in a subclass; the base returns
		/// 0.
		/// </summary>
		protected virtual int recvGmsvChangeGuildNameResult(GmsvChangeGuildNameResult param)
		{
			return 0;
		}

		static int recvGmsvChangeGuildNameResult(CGmClCliBase self, IDecoded v)
		{
			GmsvChangeGuildNameResult param;
			Boxers.Unbox_GmsvChangeGuildNameResult(out param, v);
			// No handler means no call, and the dispatcher still proceeds to the override.
			if(self.OnRecvGmsvChangeGuildNameResult != null)
			{
				self.OnRecvGmsvChangeGuildNameResult(param);
			}
			return self.recvGmsvChangeGuildNameResult(param);
		}

		/// <summary>
		/// The base ignores the request and returns 0.
		/// </summary>
		protected virtual int recvGmsvGuildNameUpdateRequest(GmsvGuildNameUpdateRequest param)
		{
			return 0;
		}

		static int recvGmsvGuildNameUpdateRequest(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildNameUpdateRequest param;
			Boxers.Unbox_GmsvGuildNameUpdateRequest(out param, v);
			if(self.OnRecvGmsvGuildNameUpdateRequest != null)
			{
				self.OnRecvGmsvGuildNameUpdateRequest(param);
			}
			// The return value is whatever the override yields, for example 0 from the base
			// version.
			return self.recvGmsvGuildNameUpdateRequest(param);
		}

		/// <summary>
		/// This default hook returns 0 for GmsvChangeGuildIntroductionResult.
		/// </summary>
		protected virtual int recvGmsvChangeGuildIntroductionResult(GmsvChangeGuildIntroductionResult param)
		{
			return 0;
		}

		static int recvGmsvChangeGuildIntroductionResult(CGmClCliBase self, IDecoded v)
		{
			GmsvChangeGuildIntroductionResult param;
			// The unbox call and the handler name both follow the message type name, so a new
			// message type needs its own Unbox_ method and OnRecv member to fit this pattern.
			Boxers.Unbox_GmsvChangeGuildIntroductionResult(out param, v);
			if(self.OnRecvGmsvChangeGuildIntroductionResult != null)
			{
				self.OnRecvGmsvChangeGuildIntroductionResult(param);
			}
			return self.recvGmsvChangeGuildIntroductionResult(param);
		}

		/// <summary>
		/// The base keeps no result; a subclass has to override this to act on
		/// GmsvSearchGuildResult.
		/// </summary>
		protected virtual int recvGmsvSearchGuildResult(GmsvSearchGuildResult param)
		{
			return 0;
		}

		static int recvGmsvSearchGuildResult(CGmClCliBase self, IDecoded v)
		{
			GmsvSearchGuildResult param;
			Boxers.Unbox_GmsvSearchGuildResult(out param, v);
			if(self.OnRecvGmsvSearchGuildResult != null)
			{
				self.OnRecvGmsvSearchGuildResult(param);
			}
			// The dispatcher's return equals this call's return, with no change in between.
			return self.recvGmsvSearchGuildResult(param);
		}

		/// <summary>
		/// This returns 0; GmsvLeaveGuildResult has no default handling.
		/// </summary>
		protected virtual int recvGmsvLeaveGuildResult(GmsvLeaveGuildResult param)
		{
			return 0;
		}

		static int recvGmsvLeaveGuildResult(CGmClCliBase self, IDecoded v)
		{
			GmsvLeaveGuildResult param;
			Boxers.Unbox_GmsvLeaveGuildResult(out param, v);
			// The handler gets first sight of the message, before any subclass logic.
			if(self.OnRecvGmsvLeaveGuildResult != null)
			{
				self.OnRecvGmsvLeaveGuildResult(param);
			}
			return self.recvGmsvLeaveGuildResult(param);
		}

		/// <summary>
		/// An override returning a nonzero value, say -1, makes the static recvGmsvApplyGuildResult
		/// return -1.
		/// </summary>
		protected virtual int recvGmsvApplyGuildResult(GmsvApplyGuildResult param)
		{
			return 0;
		}

		static int recvGmsvApplyGuildResult(CGmClCliBase self, IDecoded v)
		{
			GmsvApplyGuildResult param;
			Boxers.Unbox_GmsvApplyGuildResult(out param, v);
			if(self.OnRecvGmsvApplyGuildResult != null)
			{
				self.OnRecvGmsvApplyGuildResult(param);
			}
			return self.recvGmsvApplyGuildResult(param);
		}

		/// <summary>
		/// The default returns 0 for GmsvResultAssentingApplicationAutomatically.
		/// </summary>
		protected virtual int recvGmsvResultAssentingApplicationAutomatically(GmsvResultAssentingApplicationAutomatically param)
		{
			return 0;
		}

		static int recvGmsvResultAssentingApplicationAutomatically(CGmClCliBase self, IDecoded v)
		{
			GmsvResultAssentingApplicationAutomatically param;
			Boxers.Unbox_GmsvResultAssentingApplicationAutomatically(out param, v);
			// An exception from this handler skips the override below and propagates to the
			// dispatcher's caller.
			if(self.OnRecvGmsvResultAssentingApplicationAutomatically != null)
			{
				self.OnRecvGmsvResultAssentingApplicationAutomatically(param);
			}
			return self.recvGmsvResultAssentingApplicationAutomatically(param);
		}

		/// <summary>
		/// The member and non-member results have separate types and hooks; overriding this one
		/// does not affect GmsvGuildDetailedInfoResultForNonMember.
		/// </summary>
		protected virtual int recvGmsvGuildDetailedInfoResultForMember(GmsvGuildDetailedInfoResultForMember param)
		{
			return 0;
		}

		static int recvGmsvGuildDetailedInfoResultForMember(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildDetailedInfoResultForMember param;
			Boxers.Unbox_GmsvGuildDetailedInfoResultForMember(out param, v);
			if(self.OnRecvGmsvGuildDetailedInfoResultForMember != null)
			{
				self.OnRecvGmsvGuildDetailedInfoResultForMember(param);
			}
			return self.recvGmsvGuildDetailedInfoResultForMember(param);
		}

		/// <summary>
		/// This is the non-member counterpart, also returning 0 by default.
		/// </summary>
		protected virtual int recvGmsvGuildDetailedInfoResultForNonMember(GmsvGuildDetailedInfoResultForNonMember param)
		{
			return 0;
		}

		static int recvGmsvGuildDetailedInfoResultForNonMember(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildDetailedInfoResultForNonMember param;
			Boxers.Unbox_GmsvGuildDetailedInfoResultForNonMember(out param, v);
			// Only the handler for the non-member type is checked; the member-type handler is not
			// involved here.
			if(self.OnRecvGmsvGuildDetailedInfoResultForNonMember != null)
			{
				self.OnRecvGmsvGuildDetailedInfoResultForNonMember(param);
			}
			return self.recvGmsvGuildDetailedInfoResultForNonMember(param);
		}

		/// <summary>
		/// This returns 0 unless overridden for GmsvGuildMemberListResult.
		/// </summary>
		protected virtual int recvGmsvGuildMemberListResult(GmsvGuildMemberListResult param)
		{
			return 0;
		}

		static int recvGmsvGuildMemberListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildMemberListResult param;
			Boxers.Unbox_GmsvGuildMemberListResult(out param, v);
			if(self.OnRecvGmsvGuildMemberListResult != null)
			{
				self.OnRecvGmsvGuildMemberListResult(param);
			}
			// The override runs after the handler has finished.
			return self.recvGmsvGuildMemberListResult(param);
		}

		/// <summary>
		/// This is the default no-op hook for GmsvInquiryApplyResult.
		/// </summary>
		protected virtual int recvGmsvInquiryApplyResult(GmsvInquiryApplyResult param)
		{
			return 0;
		}

		static int recvGmsvInquiryApplyResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquiryApplyResult param;
			Boxers.Unbox_GmsvInquiryApplyResult(out param, v);
			// The null check applies to this message's handler alone; other OnRecv members have no
			// bearing here.
			if(self.OnRecvGmsvInquiryApplyResult != null)
			{
				self.OnRecvGmsvInquiryApplyResult(param);
			}
			return self.recvGmsvInquiryApplyResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvInquiryInvitationResult.
		/// </summary>
		protected virtual int recvGmsvInquiryInvitationResult(GmsvInquiryInvitationResult param)
		{
			return 0;
		}

		static int recvGmsvInquiryInvitationResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquiryInvitationResult param;
			Boxers.Unbox_GmsvInquiryInvitationResult(out param, v);
			if(self.OnRecvGmsvInquiryInvitationResult != null)
			{
				self.OnRecvGmsvInquiryInvitationResult(param);
			}
			return self.recvGmsvInquiryInvitationResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvInquiryVariationResult; override it to handle this message.
		/// </summary>
		protected virtual int recvGmsvInquiryVariationResult(GmsvInquiryVariationResult param)
		{
			return 0;
		}

		static int recvGmsvInquiryVariationResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInquiryVariationResult param;
			Boxers.Unbox_GmsvInquiryVariationResult(out param, v);
			// The handler and the override both receive the one unboxed param.
			if(self.OnRecvGmsvInquiryVariationResult != null)
			{
				self.OnRecvGmsvInquiryVariationResult(param);
			}
			return self.recvGmsvInquiryVariationResult(param);
		}

		/// <summary>
		/// This hook for GmsvVariationNotice does nothing in the base class.
		/// </summary>
		protected virtual int recvGmsvVariationNotice(GmsvVariationNotice param)
		{
			return 0;
		}

		static int recvGmsvVariationNotice(CGmClCliBase self, IDecoded v)
		{
			GmsvVariationNotice param;
			Boxers.Unbox_GmsvVariationNotice(out param, v);
			if(self.OnRecvGmsvVariationNotice != null)
			{
				self.OnRecvGmsvVariationNotice(param);
			}
			// The dispatcher's result comes from the override, 0 by default.
			return self.recvGmsvVariationNotice(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvApplyListResult.
		/// </summary>
		protected virtual int recvGmsvApplyListResult(GmsvApplyListResult param)
		{
			return 0;
		}

		static int recvGmsvApplyListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvApplyListResult param;
			Boxers.Unbox_GmsvApplyListResult(out param, v);
			// The handler is optional; when absent, processing continues straight to the override.
			if(self.OnRecvGmsvApplyListResult != null)
			{
				self.OnRecvGmsvApplyListResult(param);
			}
			return self.recvGmsvApplyListResult(param);
		}

		/// <summary>
		/// The base returns 0. The assent and reject results have separate hooks, so overriding one
		/// does not catch the other.
		/// </summary>
		protected virtual int recvGmsvApplyAssentResult(GmsvApplyAssentResult param)
		{
			return 0;
		}

		static int recvGmsvApplyAssentResult(CGmClCliBase self, IDecoded v)
		{
			GmsvApplyAssentResult param;
			Boxers.Unbox_GmsvApplyAssentResult(out param, v);
			if(self.OnRecvGmsvApplyAssentResult != null)
			{
				self.OnRecvGmsvApplyAssentResult(param);
			}
			return self.recvGmsvApplyAssentResult(param);
		}

		/// <summary>
		/// This is the reject counterpart, returning 0 unless overridden.
		/// </summary>
		protected virtual int recvGmsvApplyRejectResult(GmsvApplyRejectResult param)
		{
			return 0;
		}

		static int recvGmsvApplyRejectResult(CGmClCliBase self, IDecoded v)
		{
			GmsvApplyRejectResult param;
			Boxers.Unbox_GmsvApplyRejectResult(out param, v);
			if(self.OnRecvGmsvApplyRejectResult != null)
			{
				self.OnRecvGmsvApplyRejectResult(param);
			}
			return self.recvGmsvApplyRejectResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvMyApplyInfoResult.
		/// </summary>
		protected virtual int recvGmsvMyApplyInfoResult(GmsvMyApplyInfoResult param)
		{
			return 0;
		}

		static int recvGmsvMyApplyInfoResult(CGmClCliBase self, IDecoded v)
		{
			GmsvMyApplyInfoResult param;
			Boxers.Unbox_GmsvMyApplyInfoResult(out param, v);
			// The handler is invoked with the unboxed value before the override runs.
			if(self.OnRecvGmsvMyApplyInfoResult != null)
			{
				self.OnRecvGmsvMyApplyInfoResult(param);
			}
			return self.recvGmsvMyApplyInfoResult(param);
		}

		/// <summary>
		/// This default hook returns 0 for GmsvCancelApplyGuildResult.
		/// </summary>
		protected virtual int recvGmsvCancelApplyGuildResult(GmsvCancelApplyGuildResult param)
		{
			return 0;
		}

		static int recvGmsvCancelApplyGuildResult(CGmClCliBase self, IDecoded v)
		{
			GmsvCancelApplyGuildResult param;
			Boxers.Unbox_GmsvCancelApplyGuildResult(out param, v);
			if(self.OnRecvGmsvCancelApplyGuildResult != null)
			{
				self.OnRecvGmsvCancelApplyGuildResult(param);
			}
			return self.recvGmsvCancelApplyGuildResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvActionHistoryListResult.
		/// </summary>
		protected virtual int recvGmsvActionHistoryListResult(GmsvActionHistoryListResult param)
		{
			return 0;
		}

		static int recvGmsvActionHistoryListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvActionHistoryListResult param;
			Boxers.Unbox_GmsvActionHistoryListResult(out param, v);
			// If unboxing throws, this handler check is never reached.
			if(self.OnRecvGmsvActionHistoryListResult != null)
			{
				self.OnRecvGmsvActionHistoryListResult(param);
			}
			return self.recvGmsvActionHistoryListResult(param);
		}

		/// <summary>
		/// This is the default no-op for GmsvNotifyResult.
		/// </summary>
		protected virtual int recvGmsvNotifyResult(GmsvNotifyResult param)
		{
			return 0;
		}

		static int recvGmsvNotifyResult(CGmClCliBase self, IDecoded v)
		{
			GmsvNotifyResult param;
			Boxers.Unbox_GmsvNotifyResult(out param, v);
			if(self.OnRecvGmsvNotifyResult != null)
			{
				self.OnRecvGmsvNotifyResult(param);
			}
			return self.recvGmsvNotifyResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvChangeGuildMasterResult.
		/// </summary>
		protected virtual int recvGmsvChangeGuildMasterResult(GmsvChangeGuildMasterResult param)
		{
			return 0;
		}

		static int recvGmsvChangeGuildMasterResult(CGmClCliBase self, IDecoded v)
		{
			GmsvChangeGuildMasterResult param;
			Boxers.Unbox_GmsvChangeGuildMasterResult(out param, v);
			if(self.OnRecvGmsvChangeGuildMasterResult != null)
			{
				self.OnRecvGmsvChangeGuildMasterResult(param);
			}
			// Only the override's return value is passed back to the caller.
			return self.recvGmsvChangeGuildMasterResult(param);
		}

		/// <summary>
		/// This default hook returns 0 for GmsvGuildDataReFreshNotify.
		/// </summary>
		protected virtual int recvGmsvGuildDataReFreshNotify(GmsvGuildDataReFreshNotify param)
		{
			return 0;
		}

		static int recvGmsvGuildDataReFreshNotify(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildDataReFreshNotify param;
			Boxers.Unbox_GmsvGuildDataReFreshNotify(out param, v);
			if(self.OnRecvGmsvGuildDataReFreshNotify != null)
			{
				self.OnRecvGmsvGuildDataReFreshNotify(param);
			}
			return self.recvGmsvGuildDataReFreshNotify(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvAddExpTimeByFirstLoginResult.
		/// </summary>
		protected virtual int recvGmsvAddExpTimeByFirstLoginResult(GmsvAddExpTimeByFirstLoginResult param)
		{
			return 0;
		}

		static int recvGmsvAddExpTimeByFirstLoginResult(CGmClCliBase self, IDecoded v)
		{
			GmsvAddExpTimeByFirstLoginResult param;
			Boxers.Unbox_GmsvAddExpTimeByFirstLoginResult(out param, v);
			// The handler runs first, then the override, and only the override's result is
			// returned.
			if(self.OnRecvGmsvAddExpTimeByFirstLoginResult != null)
			{
				self.OnRecvGmsvAddExpTimeByFirstLoginResult(param);
			}
			return self.recvGmsvAddExpTimeByFirstLoginResult(param);
		}

		/// <summary>
		/// This default hook returns 0 for GmsvBanishGuildMemberResult.
		/// </summary>
		protected virtual int recvGmsvBanishGuildMemberResult(GmsvBanishGuildMemberResult param)
		{
			return 0;
		}

		static int recvGmsvBanishGuildMemberResult(CGmClCliBase self, IDecoded v)
		{
			GmsvBanishGuildMemberResult param;
			Boxers.Unbox_GmsvBanishGuildMemberResult(out param, v);
			if(self.OnRecvGmsvBanishGuildMemberResult != null)
			{
				self.OnRecvGmsvBanishGuildMemberResult(param);
			}
			return self.recvGmsvBanishGuildMemberResult(param);
		}

		/// <summary>
		/// GmsvGuildSettingTagResult and GmsvGuildSettingTagSaveResult use separate hooks and
		/// separate handlers.
		/// </summary>
		protected virtual int recvGmsvGuildSettingTagResult(GmsvGuildSettingTagResult param)
		{
			return 0;
		}

		static int recvGmsvGuildSettingTagResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildSettingTagResult param;
			Boxers.Unbox_GmsvGuildSettingTagResult(out param, v);
			if(self.OnRecvGmsvGuildSettingTagResult != null)
			{
				self.OnRecvGmsvGuildSettingTagResult(param);
			}
			return self.recvGmsvGuildSettingTagResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildSettingSearchFlagSaveResult.
		/// </summary>
		protected virtual int recvGmsvGuildSettingSearchFlagSaveResult(GmsvGuildSettingSearchFlagSaveResult param)
		{
			return 0;
		}

		static int recvGmsvGuildSettingSearchFlagSaveResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildSettingSearchFlagSaveResult param;
			Boxers.Unbox_GmsvGuildSettingSearchFlagSaveResult(out param, v);
			if(self.OnRecvGmsvGuildSettingSearchFlagSaveResult != null)
			{
				self.OnRecvGmsvGuildSettingSearchFlagSaveResult(param);
			}
			return self.recvGmsvGuildSettingSearchFlagSaveResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildSettingJoinableSaveResult.
		/// </summary>
		protected virtual int recvGmsvGuildSettingJoinableSaveResult(GmsvGuildSettingJoinableSaveResult param)
		{
			return 0;
		}

		static int recvGmsvGuildSettingJoinableSaveResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildSettingJoinableSaveResult param;
			Boxers.Unbox_GmsvGuildSettingJoinableSaveResult(out param, v);
			// With no handler attached, only the virtual call below runs.
			if(self.OnRecvGmsvGuildSettingJoinableSaveResult != null)
			{
				self.OnRecvGmsvGuildSettingJoinableSaveResult(param);
			}
			return self.recvGmsvGuildSettingJoinableSaveResult(param);
		}

		/// <summary>
		/// This default hook returns 0 for GmsvGuildSettingTagSaveResult.
		/// </summary>
		protected virtual int recvGmsvGuildSettingTagSaveResult(GmsvGuildSettingTagSaveResult param)
		{
			return 0;
		}

		static int recvGmsvGuildSettingTagSaveResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildSettingTagSaveResult param;
			Boxers.Unbox_GmsvGuildSettingTagSaveResult(out param, v);
			if(self.OnRecvGmsvGuildSettingTagSaveResult != null)
			{
				self.OnRecvGmsvGuildSettingTagSaveResult(param);
			}
			return self.recvGmsvGuildSettingTagSaveResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildInvitationResult.
		/// </summary>
		protected virtual int recvGmsvGuildInvitationResult(GmsvGuildInvitationResult param)
		{
			return 0;
		}

		static int recvGmsvGuildInvitationResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildInvitationResult param;
			Boxers.Unbox_GmsvGuildInvitationResult(out param, v);
			if(self.OnRecvGmsvGuildInvitationResult != null)
			{
				self.OnRecvGmsvGuildInvitationResult(param);
			}
			return self.recvGmsvGuildInvitationResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildInvitationListResult.
		/// </summary>
		protected virtual int recvGmsvGuildInvitationListResult(GmsvGuildInvitationListResult param)
		{
			return 0;
		}

		static int recvGmsvGuildInvitationListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildInvitationListResult param;
			Boxers.Unbox_GmsvGuildInvitationListResult(out param, v);
			if(self.OnRecvGmsvGuildInvitationListResult != null)
			{
				self.OnRecvGmsvGuildInvitationListResult(param);
			}
			return self.recvGmsvGuildInvitationListResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildInvitationCancelResult.
		/// </summary>
		protected virtual int recvGmsvGuildInvitationCancelResult(GmsvGuildInvitationCancelResult param)
		{
			return 0;
		}

		static int recvGmsvGuildInvitationCancelResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildInvitationCancelResult param;
			Boxers.Unbox_GmsvGuildInvitationCancelResult(out param, v);
			if(self.OnRecvGmsvGuildInvitationCancelResult != null)
			{
				self.OnRecvGmsvGuildInvitationCancelResult(param);
			}
			return self.recvGmsvGuildInvitationCancelResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvGuildInvitationMessageListResult.
		/// </summary>
		protected virtual int recvGmsvGuildInvitationMessageListResult(GmsvGuildInvitationMessageListResult param)
		{
			return 0;
		}

		static int recvGmsvGuildInvitationMessageListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvGuildInvitationMessageListResult param;
			Boxers.Unbox_GmsvGuildInvitationMessageListResult(out param, v);
			if(self.OnRecvGmsvGuildInvitationMessageListResult != null)
			{
				self.OnRecvGmsvGuildInvitationMessageListResult(param);
			}
			return self.recvGmsvGuildInvitationMessageListResult(param);
		}

		/// <summary>
		/// The assent and reject results for invitations each have their own hook, and both default
		/// to 0.
		/// </summary>
		protected virtual int recvGmsvInvitationAssentResult(GmsvInvitationAssentResult param)
		{
			return 0;
		}

		static int recvGmsvInvitationAssentResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInvitationAssentResult param;
			Boxers.Unbox_GmsvInvitationAssentResult(out param, v);
			if(self.OnRecvGmsvInvitationAssentResult != null)
			{
				self.OnRecvGmsvInvitationAssentResult(param);
			}
			return self.recvGmsvInvitationAssentResult(param);
		}

		/// <summary>
		/// This is the reject counterpart, returning 0 unless overridden.
		/// </summary>
		protected virtual int recvGmsvInvitationRejectResult(GmsvInvitationRejectResult param)
		{
			return 0;
		}

		static int recvGmsvInvitationRejectResult(CGmClCliBase self, IDecoded v)
		{
			GmsvInvitationRejectResult param;
			Boxers.Unbox_GmsvInvitationRejectResult(out param, v);
			if(self.OnRecvGmsvInvitationRejectResult != null)
			{
				self.OnRecvGmsvInvitationRejectResult(param);
			}
			return self.recvGmsvInvitationRejectResult(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvBonusListResult.
		/// </summary>
		protected virtual int recvGmsvBonusListResult(GmsvBonusListResult param)
		{
			return 0;
		}

		static int recvGmsvBonusListResult(CGmClCliBase self, IDecoded v)
		{
			GmsvBonusListResult param;
			Boxers.Unbox_GmsvBonusListResult(out param, v);
			if(self.OnRecvGmsvBonusListResult != null)
			{
				self.OnRecvGmsvBonusListResult(param);
			}
			return self.recvGmsvBonusListResult(param);
		}

		/// <summary>
		/// The current, personal and past rankings each have their own type, handler and hook. This
		/// one returns 0 for GmsvCurrentGuildRankings.
		/// </summary>
		protected virtual int recvGmsvCurrentGuildRankings(GmsvCurrentGuildRankings param)
		{
			return 0;
		}

		static int recvGmsvCurrentGuildRankings(CGmClCliBase self, IDecoded v)
		{
			GmsvCurrentGuildRankings param;
			Boxers.Unbox_GmsvCurrentGuildRankings(out param, v);
			if(self.OnRecvGmsvCurrentGuildRankings != null)
			{
				self.OnRecvGmsvCurrentGuildRankings(param);
			}
			return self.recvGmsvCurrentGuildRankings(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvPersonalGuildRankings.
		/// </summary>
		protected virtual int recvGmsvPersonalGuildRankings(GmsvPersonalGuildRankings param)
		{
			return 0;
		}

		static int recvGmsvPersonalGuildRankings(CGmClCliBase self, IDecoded v)
		{
			GmsvPersonalGuildRankings param;
			Boxers.Unbox_GmsvPersonalGuildRankings(out param, v);
			if(self.OnRecvGmsvPersonalGuildRankings != null)
			{
				self.OnRecvGmsvPersonalGuildRankings(param);
			}
			return self.recvGmsvPersonalGuildRankings(param);
		}

		/// <summary>
		/// The base returns 0 for GmsvPastGuildRankings.
		/// </summary>
		protected virtual int recvGmsvPastGuildRankings(GmsvPastGuildRankings param)
		{
			return 0;
		}

		static int recvGmsvPastGuildRankings(CGmClCliBase self, IDecoded v)
		{
			GmsvPastGuildRankings param;
			Boxers.Unbox_GmsvPastGuildRankings(out param, v);
			if(self.OnRecvGmsvPastGuildRankings != null)
			{
				self.OnRecvGmsvPastGuildRankings(param);
			}
			// As with every dispatcher shown here, the result is the override's value, 0 unless a
			// subclass changes it.
			return self.recvGmsvPastGuildRankings(param);
		}
	}
}
