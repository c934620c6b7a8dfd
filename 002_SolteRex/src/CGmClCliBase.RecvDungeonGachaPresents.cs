/*
 * Turns each decoded server message into a typed callback on the client class. For every message
 * type a private static dispatcher takes the client as self plus an IDecoded value, unboxes it
 * through the matching Boxers.Unbox_ method into a typed local, raises the matching OnRecv
 * delegate when something is attached, then calls the protected virtual handler of the same name
 * and returns its int. Subscribers and subclass overrides see the same unboxed value, subscribers
 * first. Every virtual handler shown here returns 0 unless a subclass overrides it.
 */
namespace SolteRex
{
///<summary>
///プロトコルの" CGmClCli "の基底クラスで<br />
///自作スクリプトファイル" .cs "の中で実装した構造体を基にした<br />
///プロトコルに関連したコールバック関数を定義している
///</summary>
public partial class CGmClCliBase
	:
		CTcpClientMgr
{
	/// <summary>
	/// Static dispatcher with the shape (CGmClCliBase, IDecoded) returning int, which every
	/// dispatcher in this file shares, so all of them fit one delegate type; the client comes in as
	/// self because a static method has no this, and a null self throws at the first member access
	/// below.
	/// </summary>
	private static int
	recvGmsvLobbyStartFailure(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		// Left unassigned on purpose: the out parameter of the Unbox call obliges that method to
		// assign it, so the compiler accepts the uses that follow.
		GmsvLobbyStartFailure
		 param;
		// If unboxing throws, the exception leaves the dispatcher before either the delegate or
		// the virtual handler runs.
		Boxers.Unbox_GmsvLobbyStartFailure( out param, v );
		// The null-conditional call skips the delegate when nothing is subscribed; when
		// subscribers exist they run before the virtual handler, and an exception from one of them
		// stops the dispatch before that handler is reached.
		self.OnRecvGmsvLobbyStartFailure?.Invoke( param );
		// Overload resolution picks the one-parameter instance method here, not this static one,
		// because the single argument is the typed message; there is no recursion, and that
		// method's int is returned unchanged.
		return self.recvGmsvLobbyStartFailure( param );
	}


	/// <summary>
	/// Default handler; its 0 is what the dispatcher below returns when no subclass overrides it.
	/// </summary>
	protected virtual int recvGmsvLobbyPvPMatchTimeNotify( GmsvLobbyPvPMatchTimeNotify param ) {
		return 0;
	}

	/// <summary>
	/// Same unbox, notify, handle order as the dispatcher above, applied to
	/// GmsvLobbyPvPMatchTimeNotify.
	/// </summary>
	private static int
	recvGmsvLobbyPvPMatchTimeNotify(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvLobbyPvPMatchTimeNotify
		 param;
		Boxers.Unbox_GmsvLobbyPvPMatchTimeNotify( out param, v );
		self.OnRecvGmsvLobbyPvPMatchTimeNotify?.Invoke( param );
		// Only the virtual handler decides the result; whatever the delegate call yields is
		// discarded.
		return self.recvGmsvLobbyPvPMatchTimeNotify( param );
	}


	/// <summary>
	/// Override point for member status messages; an override that calls base still gets 0 back.
	/// </summary>
	protected virtual int recvGmsvLobbyMemberStatus( GmsvLobbyMemberStatus param ) {
		return 0;
	}

	/// <summary>
	/// Each dispatcher is bound to exactly one message type, so a value decoded as another type
	/// never reaches this handler's override.
	/// </summary>
	private static int
	recvGmsvLobbyMemberStatus(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvLobbyMemberStatus
		 param;
		Boxers.Unbox_GmsvLobbyMemberStatus( out param, v );
		self.OnRecvGmsvLobbyMemberStatus?.Invoke( param );
		// Because the call is virtual, the most derived override runs even though the dispatcher
		// is declared on the base class.
		return self.recvGmsvLobbyMemberStatus( param );
	}


	/// <summary>
	/// Fallback result 0; an override returning, say, 1 makes its dispatcher return 1 while
	/// subscribers still fire unchanged.
	/// </summary>
	protected virtual int recvGmsvKickingOutOfLobbyByAutomation( GmsvKickingOutOfLobbyByAutomation param ) {
		return 0;
	}

	/// <summary>
	/// Adding a message means adding a matching set: a Boxers.Unbox_ method, an OnRecv member, and
	/// a virtual and static pair, all named after the same type, or this pattern does not compile.
	/// </summary>
	private static int
	recvGmsvKickingOutOfLobbyByAutomation(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvKickingOutOfLobbyByAutomation
		 param;
		Boxers.Unbox_GmsvKickingOutOfLobbyByAutomation( out param, v );
		self.OnRecvGmsvKickingOutOfLobbyByAutomation?.Invoke( param );
		return self.recvGmsvKickingOutOfLobbyByAutomation( param );
	}


	/// <summary>
	/// Base implementation does nothing with the message and reports 0.
	/// </summary>
	protected virtual int recvGmsvConfirmWarpToDungeonLobby( GmsvConfirmWarpToDungeonLobby param ) {
		return 0;
	}

	/// <summary>
	/// The parameter v is consumed only by the Unbox call; everything after it works on the typed
	/// value.
	/// </summary>
	private static int
	recvGmsvConfirmWarpToDungeonLobby(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvConfirmWarpToDungeonLobby
		 param;
		Boxers.Unbox_GmsvConfirmWarpToDungeonLobby( out param, v );
		self.OnRecvGmsvConfirmWarpToDungeonLobby?.Invoke( param );
		return self.recvGmsvConfirmWarpToDungeonLobby( param );
	}


	/// <summary>
	/// Default handler; override to act on the result, keeping in mind delegate subscribers already
	/// ran.
	/// </summary>
	protected virtual int recvGmsvJustLookingDungeonResult( GmsvJustLookingDungeonResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvJustLookingDungeonResult; same three steps in the same order.
	/// </summary>
	private static int
	recvGmsvJustLookingDungeonResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvJustLookingDungeonResult
		 param;
		Boxers.Unbox_GmsvJustLookingDungeonResult( out param, v );
		self.OnRecvGmsvJustLookingDungeonResult?.Invoke( param );
		return self.recvGmsvJustLookingDungeonResult( param );
	}


	/// <summary>
	/// Returns 0 unless overridden.
	/// </summary>
	protected virtual int recvGmsvOpenNewDungeonGuideResult( GmsvOpenNewDungeonGuideResult param ) {
		return 0;
	}

	/// <summary>
	/// If no OnRecv subscriber is attached and no override exists, this dispatcher only unboxes and
	/// returns 0.
	/// </summary>
	private static int
	recvGmsvOpenNewDungeonGuideResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvOpenNewDungeonGuideResult
		 param;
		Boxers.Unbox_GmsvOpenNewDungeonGuideResult( out param, v );
		self.OnRecvGmsvOpenNewDungeonGuideResult?.Invoke( param );
		return self.recvGmsvOpenNewDungeonGuideResult( param );
	}


	/// <summary>
	/// Override point for the dungeon list message.
	/// </summary>
	protected virtual int recvGmsvToShowDungeonList( GmsvToShowDungeonList param ) {
		return 0;
	}

	/// <summary>
	/// The static and instance methods share a name but differ in parameter lists, which C# allows
	/// as overloads.
	/// </summary>
	private static int
	recvGmsvToShowDungeonList(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvToShowDungeonList
		 param;
		Boxers.Unbox_GmsvToShowDungeonList( out param, v );
		self.OnRecvGmsvToShowDungeonList?.Invoke( param );
		return self.recvGmsvToShowDungeonList( param );
	}


	/// <summary>
	/// Default completion handler; returns 0.
	/// </summary>
	protected virtual int recvGmsvCompleteDungeon( GmsvCompleteDungeon param ) {
		return 0;
	}

	/// <summary>
	/// The order matters for subclasses: an override sees the message only after every subscriber
	/// has handled it.
	/// </summary>
	private static int
	recvGmsvCompleteDungeon(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvCompleteDungeon
		 param;
		Boxers.Unbox_GmsvCompleteDungeon( out param, v );
		self.OnRecvGmsvCompleteDungeon?.Invoke( param );
		return self.recvGmsvCompleteDungeon( param );
	}


	/// <summary>
	/// Override point for the reward item info reply; 0 by default.
	/// </summary>
	protected virtual int recvGmsvReplyDungeonRewardItemInfo( GmsvReplyDungeonRewardItemInfo param ) {
		return 0;
	}

	/// <summary>
	/// Unboxes into GmsvReplyDungeonRewardItemInfo before notifying, so subscribers never see the
	/// raw IDecoded value.
	/// </summary>
	private static int
	recvGmsvReplyDungeonRewardItemInfo(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReplyDungeonRewardItemInfo
		 param;
		Boxers.Unbox_GmsvReplyDungeonRewardItemInfo( out param, v );
		self.OnRecvGmsvReplyDungeonRewardItemInfo?.Invoke( param );
		return self.recvGmsvReplyDungeonRewardItemInfo( param );
	}


	/// <summary>
	/// Default handler for GmsvResponseChangingToHigherClass, returning 0.
	/// </summary>
	protected virtual int recvGmsvResponseChangingToHigherClass( GmsvResponseChangingToHigherClass param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for the higher-class change response; it is separate from the notice and list
	/// dispatchers that follow, so each needs its own override.
	/// </summary>
	private static int
	recvGmsvResponseChangingToHigherClass(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResponseChangingToHigherClass
		 param;
		Boxers.Unbox_GmsvResponseChangingToHigherClass( out param, v );
		self.OnRecvGmsvResponseChangingToHigherClass?.Invoke( param );
		return self.recvGmsvResponseChangingToHigherClass( param );
	}


	/// <summary>
	/// Base notice handler; 0 when not overridden.
	/// </summary>
	protected virtual int recvGmsvTellPossibleToChangeToHigherClass( GmsvTellPossibleToChangeToHigherClass param ) {
		return 0;
	}

	/// <summary>
	/// Same unbox, notify, handle order applied to GmsvTellPossibleToChangeToHigherClass.
	/// </summary>
	private static int
	recvGmsvTellPossibleToChangeToHigherClass(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvTellPossibleToChangeToHigherClass
		 param;
		Boxers.Unbox_GmsvTellPossibleToChangeToHigherClass( out param, v );
		self.OnRecvGmsvTellPossibleToChangeToHigherClass?.Invoke( param );
		return self.recvGmsvTellPossibleToChangeToHigherClass( param );
	}


	/// <summary>
	/// Default list response handler; returns 0.
	/// </summary>
	protected virtual int recvGmsvResponseChangeableHigherClasses( GmsvResponseChangeableHigherClasses param ) {
		return 0;
	}

	/// <summary>
	/// The typed value passed to the delegate and to the handler is the same local that the Unbox
	/// call filled.
	/// </summary>
	private static int
	recvGmsvResponseChangeableHigherClasses(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResponseChangeableHigherClasses
		 param;
		Boxers.Unbox_GmsvResponseChangeableHigherClasses( out param, v );
		self.OnRecvGmsvResponseChangeableHigherClasses?.Invoke( param );
		return self.recvGmsvResponseChangeableHigherClasses( param );
	}


	/// <summary>
	/// Base handler for the same-class change response; 0 by default.
	/// </summary>
	protected virtual int recvGmsvResponseChangingSameClass( GmsvResponseChangingSameClass param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvResponseChangingSameClass.
	/// </summary>
	private static int
	recvGmsvResponseChangingSameClass(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResponseChangingSameClass
		 param;
		Boxers.Unbox_GmsvResponseChangingSameClass( out param, v );
		self.OnRecvGmsvResponseChangingSameClass?.Invoke( param );
		return self.recvGmsvResponseChangingSameClass( param );
	}


	/// <summary>
	/// Returns 0 unless a subclass overrides it.
	/// </summary>
	protected virtual int recvGmsvTellPossibleToChangeClass( GmsvTellPossibleToChangeClass param ) {
		return 0;
	}

	/// <summary>
	/// A failure in the delegate leaves this override uncalled for that message.
	/// </summary>
	private static int
	recvGmsvTellPossibleToChangeClass(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvTellPossibleToChangeClass
		 param;
		Boxers.Unbox_GmsvTellPossibleToChangeClass( out param, v );
		self.OnRecvGmsvTellPossibleToChangeClass?.Invoke( param );
		return self.recvGmsvTellPossibleToChangeClass( param );
	}


	/// <summary>
	/// Default handler for GmsvResponseSameClassChangeByVLPoint.
	/// </summary>
	protected virtual int recvGmsvResponseSameClassChangeByVLPoint( GmsvResponseSameClassChangeByVLPoint param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for the VLPoint same-class response; its own OnRecv member is separate from the
	/// other class-change delegates.
	/// </summary>
	private static int
	recvGmsvResponseSameClassChangeByVLPoint(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResponseSameClassChangeByVLPoint
		 param;
		Boxers.Unbox_GmsvResponseSameClassChangeByVLPoint( out param, v );
		self.OnRecvGmsvResponseSameClassChangeByVLPoint?.Invoke( param );
		return self.recvGmsvResponseSameClassChangeByVLPoint( param );
	}


	/// <summary>
	/// Base handler; 0.
	/// </summary>
	protected virtual int recvGmsvResponseChangeableSameClasses( GmsvResponseChangeableSameClasses param ) {
		return 0;
	}

	/// <summary>
	/// Same three steps for GmsvResponseChangeableSameClasses.
	/// </summary>
	private static int
	recvGmsvResponseChangeableSameClasses(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResponseChangeableSameClasses
		 param;
		Boxers.Unbox_GmsvResponseChangeableSameClasses( out param, v );
		self.OnRecvGmsvResponseChangeableSameClasses?.Invoke( param );
		return self.recvGmsvResponseChangeableSameClasses( param );
	}


	/// <summary>
	/// Override point for the gacha list; 0 by default.
	/// </summary>
	protected virtual int recvGmsvGachaList( GmsvGachaList param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvGachaList.
	/// </summary>
	private static int
	recvGmsvGachaList(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGachaList
		 param;
		Boxers.Unbox_GmsvGachaList( out param, v );
		self.OnRecvGmsvGachaList?.Invoke( param );
		return self.recvGmsvGachaList( param );
	}


	/// <summary>
	/// Default draw result handler, returning 0.
	/// </summary>
	protected virtual int recvGmsvGachaDrawResult( GmsvGachaDrawResult param ) {
		return 0;
	}

	/// <summary>
	/// The draw result and the tutorial draw result have separate dispatchers, so overriding one
	/// does not affect the other.
	/// </summary>
	private static int
	recvGmsvGachaDrawResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGachaDrawResult
		 param;
		Boxers.Unbox_GmsvGachaDrawResult( out param, v );
		self.OnRecvGmsvGachaDrawResult?.Invoke( param );
		return self.recvGmsvGachaDrawResult( param );
	}


	/// <summary>
	/// Base tutorial draw handler; 0.
	/// </summary>
	protected virtual int recvGmsvGachaTutorialDrawResult( GmsvGachaTutorialDrawResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvGachaTutorialDrawResult.
	/// </summary>
	private static int
	recvGmsvGachaTutorialDrawResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGachaTutorialDrawResult
		 param;
		Boxers.Unbox_GmsvGachaTutorialDrawResult( out param, v );
		self.OnRecvGmsvGachaTutorialDrawResult?.Invoke( param );
		return self.recvGmsvGachaTutorialDrawResult( param );
	}


	/// <summary>
	/// Default payment records handler; 0.
	/// </summary>
	protected virtual int recvGmsvGachaPaymentRecords( GmsvGachaPaymentRecords param ) {
		return 0;
	}

	/// <summary>
	/// Same unbox, notify, handle order for GmsvGachaPaymentRecords.
	/// </summary>
	private static int
	recvGmsvGachaPaymentRecords(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGachaPaymentRecords
		 param;
		Boxers.Unbox_GmsvGachaPaymentRecords( out param, v );
		self.OnRecvGmsvGachaPaymentRecords?.Invoke( param );
		return self.recvGmsvGachaPaymentRecords( param );
	}


	/// <summary>
	/// Returns 0 unless overridden.
	/// </summary>
	protected virtual int recvGmsvIsGachaTutorialCheckResult( GmsvIsGachaTutorialCheckResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvIsGachaTutorialCheckResult.
	/// </summary>
	private static int
	recvGmsvIsGachaTutorialCheckResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvIsGachaTutorialCheckResult
		 param;
		Boxers.Unbox_GmsvIsGachaTutorialCheckResult( out param, v );
		self.OnRecvGmsvIsGachaTutorialCheckResult?.Invoke( param );
		return self.recvGmsvIsGachaTutorialCheckResult( param );
	}


	/// <summary>
	/// Base equipment detail handler; 0.
	/// </summary>
	protected virtual int recvGmsvGachaEquipmentDetailResult( GmsvGachaEquipmentDetailResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvGachaEquipmentDetailResult.
	/// </summary>
	private static int
	recvGmsvGachaEquipmentDetailResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGachaEquipmentDetailResult
		 param;
		Boxers.Unbox_GmsvGachaEquipmentDetailResult( out param, v );
		self.OnRecvGmsvGachaEquipmentDetailResult?.Invoke( param );
		return self.recvGmsvGachaEquipmentDetailResult( param );
	}


	/// <summary>
	/// Default synthesis result handler; 0.
	/// </summary>
	protected virtual int recvGmsvRunSynthesisResult( GmsvRunSynthesisResult param ) {
		return 0;
	}

	/// <summary>
	/// The result and the aborted notice for synthesis arrive through different dispatchers, so a
	/// subclass tracking both overrides two methods.
	/// </summary>
	private static int
	recvGmsvRunSynthesisResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvRunSynthesisResult
		 param;
		Boxers.Unbox_GmsvRunSynthesisResult( out param, v );
		self.OnRecvGmsvRunSynthesisResult?.Invoke( param );
		return self.recvGmsvRunSynthesisResult( param );
	}


	/// <summary>
	/// Base handler for the aborted synthesis request; 0.
	/// </summary>
	protected virtual int recvGmsvRunSynthesisRequestIsAborted( GmsvRunSynthesisRequestIsAborted param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvRunSynthesisRequestIsAborted.
	/// </summary>
	private static int
	recvGmsvRunSynthesisRequestIsAborted(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvRunSynthesisRequestIsAborted
		 param;
		Boxers.Unbox_GmsvRunSynthesisRequestIsAborted( out param, v );
		self.OnRecvGmsvRunSynthesisRequestIsAborted?.Invoke( param );
		return self.recvGmsvRunSynthesisRequestIsAborted( param );
	}


	/// <summary>
	/// Default handler for the present box reply; 0.
	/// </summary>
	protected virtual int recvGmsvReplyUsePresentBox( GmsvReplyUsePresentBox param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvReplyUsePresentBox.
	/// </summary>
	private static int
	recvGmsvReplyUsePresentBox(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReplyUsePresentBox
		 param;
		Boxers.Unbox_GmsvReplyUsePresentBox( out param, v );
		self.OnRecvGmsvReplyUsePresentBox?.Invoke( param );
		return self.recvGmsvReplyUsePresentBox( param );
	}


	/// <summary>
	/// Returns 0 unless overridden.
	/// </summary>
	protected virtual int recvGmsvReplyReceivePresent( GmsvReplyReceivePresent param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvReplyReceivePresent.
	/// </summary>
	private static int
	recvGmsvReplyReceivePresent(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReplyReceivePresent
		 param;
		Boxers.Unbox_GmsvReplyReceivePresent( out param, v );
		self.OnRecvGmsvReplyReceivePresent?.Invoke( param );
		return self.recvGmsvReplyReceivePresent( param );
	}


	/// <summary>
	/// Base handler for the full-page receive reply; 0.
	/// </summary>
	protected virtual int recvGmsvReplyReceiveFullPresentInPage( GmsvReplyReceiveFullPresentInPage param ) {
		return 0;
	}

	/// <summary>
	/// Separate from the single-present reply above; each message type has its own delegate and
	/// override.
	/// </summary>
	private static int
	recvGmsvReplyReceiveFullPresentInPage(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReplyReceiveFullPresentInPage
		 param;
		Boxers.Unbox_GmsvReplyReceiveFullPresentInPage( out param, v );
		self.OnRecvGmsvReplyReceiveFullPresentInPage?.Invoke( param );
		return self.recvGmsvReplyReceiveFullPresentInPage( param );
	}


	/// <summary>
	/// Default new-present check handler; 0.
	/// </summary>
	protected virtual int recvGmsvResultCheckNewPresent( GmsvResultCheckNewPresent param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvResultCheckNewPresent.
	/// </summary>
	private static int
	recvGmsvResultCheckNewPresent(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResultCheckNewPresent
		 param;
		Boxers.Unbox_GmsvResultCheckNewPresent( out param, v );
		self.OnRecvGmsvResultCheckNewPresent?.Invoke( param );
		return self.recvGmsvResultCheckNewPresent( param );
	}


	/// <summary>
	/// Handler for the successful VLPoint reply; 0 by default.
	/// </summary>
	protected virtual int recvGmsvReferenceVLPointReply( GmsvReferenceVLPointReply param ) {
		return 0;
	}

	/// <summary>
	/// The reply and the failure for the VLPoint reference are separate messages, so code waiting
	/// on one must handle both dispatchers.
	/// </summary>
	private static int
	recvGmsvReferenceVLPointReply(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReferenceVLPointReply
		 param;
		Boxers.Unbox_GmsvReferenceVLPointReply( out param, v );
		self.OnRecvGmsvReferenceVLPointReply?.Invoke( param );
		return self.recvGmsvReferenceVLPointReply( param );
	}


	/// <summary>
	/// Base failure handler; 0.
	/// </summary>
	protected virtual int recvGmsvReferenceVLPointFailure( GmsvReferenceVLPointFailure param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvReferenceVLPointFailure.
	/// </summary>
	private static int
	recvGmsvReferenceVLPointFailure(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvReferenceVLPointFailure
		 param;
		Boxers.Unbox_GmsvReferenceVLPointFailure( out param, v );
		self.OnRecvGmsvReferenceVLPointFailure?.Invoke( param );
		return self.recvGmsvReferenceVLPointFailure( param );
	}


	/// <summary>
	/// Default ticket notice handler; 0.
	/// </summary>
	protected virtual int recvGmsvNoticeTicket( GmsvNoticeTicket param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvNoticeTicket.
	/// </summary>
	private static int
	recvGmsvNoticeTicket(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvNoticeTicket
		 param;
		Boxers.Unbox_GmsvNoticeTicket( out param, v );
		self.OnRecvGmsvNoticeTicket?.Invoke( param );
		return self.recvGmsvNoticeTicket( param );
	}


	/// <summary>
	/// Base ticket synchronization handler; 0.
	/// </summary>
	protected virtual int recvGmsvSynchronizeTickets( GmsvSynchronizeTickets param ) {
		return 0;
	}

	/// <summary>
	/// Same three steps for GmsvSynchronizeTickets.
	/// </summary>
	private static int
	recvGmsvSynchronizeTickets(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvSynchronizeTickets
		 param;
		Boxers.Unbox_GmsvSynchronizeTickets( out param, v );
		self.OnRecvGmsvSynchronizeTickets?.Invoke( param );
		return self.recvGmsvSynchronizeTickets( param );
	}


	/// <summary>
	/// Default handler for GmsvConfirmUseAPPotion; 0.
	/// </summary>
	protected virtual int recvGmsvConfirmUseAPPotion( GmsvConfirmUseAPPotion param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvConfirmUseAPPotion.
	/// </summary>
	private static int
	recvGmsvConfirmUseAPPotion(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvConfirmUseAPPotion
		 param;
		Boxers.Unbox_GmsvConfirmUseAPPotion( out param, v );
		self.OnRecvGmsvConfirmUseAPPotion?.Invoke( param );
		return self.recvGmsvConfirmUseAPPotion( param );
	}


	/// <summary>
	/// Base handler for the invitation code window result; 0.
	/// </summary>
	protected virtual int recvGmsvOpenInvitationCodeWindowResult( GmsvOpenInvitationCodeWindowResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvOpenInvitationCodeWindowResult.
	/// </summary>
	private static int
	recvGmsvOpenInvitationCodeWindowResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvOpenInvitationCodeWindowResult
		 param;
		Boxers.Unbox_GmsvOpenInvitationCodeWindowResult( out param, v );
		self.OnRecvGmsvOpenInvitationCodeWindowResult?.Invoke( param );
		return self.recvGmsvOpenInvitationCodeWindowResult( param );
	}


	/// <summary>
	/// Returns 0 unless overridden.
	/// </summary>
	protected virtual int recvGmsvCheckInvitationCodeResult( GmsvCheckInvitationCodeResult param ) {
		return 0;
	}

	/// <summary>
	/// Check and input results for invitation codes have separate dispatchers.
	/// </summary>
	private static int
	recvGmsvCheckInvitationCodeResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvCheckInvitationCodeResult
		 param;
		Boxers.Unbox_GmsvCheckInvitationCodeResult( out param, v );
		self.OnRecvGmsvCheckInvitationCodeResult?.Invoke( param );
		return self.recvGmsvCheckInvitationCodeResult( param );
	}


	/// <summary>
	/// Default input result handler; 0.
	/// </summary>
	protected virtual int recvGmsvInputInvitationCodeResult( GmsvInputInvitationCodeResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvInputInvitationCodeResult.
	/// </summary>
	private static int
	recvGmsvInputInvitationCodeResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvInputInvitationCodeResult
		 param;
		Boxers.Unbox_GmsvInputInvitationCodeResult( out param, v );
		self.OnRecvGmsvInputInvitationCodeResult?.Invoke( param );
		return self.recvGmsvInputInvitationCodeResult( param );
	}


	/// <summary>
	/// Base handler for GmsvEnabledToInputSerialCode; 0.
	/// </summary>
	protected virtual int recvGmsvEnabledToInputSerialCode( GmsvEnabledToInputSerialCode param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvEnabledToInputSerialCode.
	/// </summary>
	private static int
	recvGmsvEnabledToInputSerialCode(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvEnabledToInputSerialCode
		 param;
		Boxers.Unbox_GmsvEnabledToInputSerialCode( out param, v );
		self.OnRecvGmsvEnabledToInputSerialCode?.Invoke( param );
		return self.recvGmsvEnabledToInputSerialCode( param );
	}


	/// <summary>
	/// Default serial code result handler; 0.
	/// </summary>
	protected virtual int recvGmsvResultToAuthenticateSerialCode( GmsvResultToAuthenticateSerialCode param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvResultToAuthenticateSerialCode.
	/// </summary>
	private static int
	recvGmsvResultToAuthenticateSerialCode(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResultToAuthenticateSerialCode
		 param;
		Boxers.Unbox_GmsvResultToAuthenticateSerialCode( out param, v );
		self.OnRecvGmsvResultToAuthenticateSerialCode?.Invoke( param );
		return self.recvGmsvResultToAuthenticateSerialCode( param );
	}


	/// <summary>
	/// Base login bonus handler; 0.
	/// </summary>
	protected virtual int recvGmsvShowLoginBonusCondition( GmsvShowLoginBonusCondition param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvShowLoginBonusCondition.
	/// </summary>
	private static int
	recvGmsvShowLoginBonusCondition(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvShowLoginBonusCondition
		 param;
		Boxers.Unbox_GmsvShowLoginBonusCondition( out param, v );
		self.OnRecvGmsvShowLoginBonusCondition?.Invoke( param );
		return self.recvGmsvShowLoginBonusCondition( param );
	}


	/// <summary>
	/// Default contest point handler; 0.
	/// </summary>
	protected virtual int recvGmsvPvPCurrentContestPoint( GmsvPvPCurrentContestPoint param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvPvPCurrentContestPoint.
	/// </summary>
	private static int
	recvGmsvPvPCurrentContestPoint(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPvPCurrentContestPoint
		 param;
		Boxers.Unbox_GmsvPvPCurrentContestPoint( out param, v );
		self.OnRecvGmsvPvPCurrentContestPoint?.Invoke( param );
		return self.recvGmsvPvPCurrentContestPoint( param );
	}


	/// <summary>
	/// Base ranking handler; 0.
	/// </summary>
	protected virtual int recvGmsvPvPContestRankingRankers( GmsvPvPContestRankingRankers param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvPvPContestRankingRankers.
	/// </summary>
	private static int
	recvGmsvPvPContestRankingRankers(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPvPContestRankingRankers
		 param;
		Boxers.Unbox_GmsvPvPContestRankingRankers( out param, v );
		self.OnRecvGmsvPvPContestRankingRankers?.Invoke( param );
		return self.recvGmsvPvPContestRankingRankers( param );
	}


	/// <summary>
	/// Default rating handler; 0.
	/// </summary>
	protected virtual int recvGmsvPvPRatingPoints( GmsvPvPRatingPoints param ) {
		return 0;
	}

	/// <summary>
	/// Same three steps for GmsvPvPRatingPoints.
	/// </summary>
	private static int
	recvGmsvPvPRatingPoints(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPvPRatingPoints
		 param;
		Boxers.Unbox_GmsvPvPRatingPoints( out param, v );
		self.OnRecvGmsvPvPRatingPoints?.Invoke( param );
		return self.recvGmsvPvPRatingPoints( param );
	}


	/// <summary>
	/// Base party rank handler; 0.
	/// </summary>
	protected virtual int recvGmsvAverageRankOfParty( GmsvAverageRankOfParty param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvAverageRankOfParty.
	/// </summary>
	private static int
	recvGmsvAverageRankOfParty(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvAverageRankOfParty
		 param;
		Boxers.Unbox_GmsvAverageRankOfParty( out param, v );
		self.OnRecvGmsvAverageRankOfParty?.Invoke( param );
		return self.recvGmsvAverageRankOfParty( param );
	}


	/// <summary>
	/// Default handler for GmsvHideRankIcon; 0.
	/// </summary>
	protected virtual int recvGmsvHideRankIcon( GmsvHideRankIcon param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvHideRankIcon.
	/// </summary>
	private static int
	recvGmsvHideRankIcon(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvHideRankIcon
		 param;
		Boxers.Unbox_GmsvHideRankIcon( out param, v );
		self.OnRecvGmsvHideRankIcon?.Invoke( param );
		return self.recvGmsvHideRankIcon( param );
	}


	/// <summary>
	/// Base handler for GmsvAccountFlagForReview; 0.
	/// </summary>
	protected virtual int recvGmsvAccountFlagForReview( GmsvAccountFlagForReview param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvAccountFlagForReview.
	/// </summary>
	private static int
	recvGmsvAccountFlagForReview(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvAccountFlagForReview
		 param;
		Boxers.Unbox_GmsvAccountFlagForReview( out param, v );
		self.OnRecvGmsvAccountFlagForReview?.Invoke( param );
		return self.recvGmsvAccountFlagForReview( param );
	}


	/// <summary>
	/// Default mail list handler; 0.
	/// </summary>
	protected virtual int recvGmsvGetMailListResult( GmsvGetMailListResult param ) {
		return 0;
	}

	/// <summary>
	/// List, detail, delete and unread-check mail results each arrive through their own dispatcher.
	/// </summary>
	private static int
	recvGmsvGetMailListResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGetMailListResult
		 param;
		Boxers.Unbox_GmsvGetMailListResult( out param, v );
		self.OnRecvGmsvGetMailListResult?.Invoke( param );
		return self.recvGmsvGetMailListResult( param );
	}


	/// <summary>
	/// Base mail detail handler; 0.
	/// </summary>
	protected virtual int recvGmsvGetMailDetailResult( GmsvGetMailDetailResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvGetMailDetailResult.
	/// </summary>
	private static int
	recvGmsvGetMailDetailResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGetMailDetailResult
		 param;
		Boxers.Unbox_GmsvGetMailDetailResult( out param, v );
		self.OnRecvGmsvGetMailDetailResult?.Invoke( param );
		return self.recvGmsvGetMailDetailResult( param );
	}


	/// <summary>
	/// Default delete result handler; 0.
	/// </summary>
	protected virtual int recvGmsvDeleteMailResult( GmsvDeleteMailResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvDeleteMailResult.
	/// </summary>
	private static int
	recvGmsvDeleteMailResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvDeleteMailResult
		 param;
		Boxers.Unbox_GmsvDeleteMailResult( out param, v );
		self.OnRecvGmsvDeleteMailResult?.Invoke( param );
		return self.recvGmsvDeleteMailResult( param );
	}


	/// <summary>
	/// Base unread check handler; 0.
	/// </summary>
	protected virtual int recvGmsvCheckHasAnyUnreadMailsResult( GmsvCheckHasAnyUnreadMailsResult param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvCheckHasAnyUnreadMailsResult.
	/// </summary>
	private static int
	recvGmsvCheckHasAnyUnreadMailsResult(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvCheckHasAnyUnreadMailsResult
		 param;
		Boxers.Unbox_GmsvCheckHasAnyUnreadMailsResult( out param, v );
		self.OnRecvGmsvCheckHasAnyUnreadMailsResult?.Invoke( param );
		return self.recvGmsvCheckHasAnyUnreadMailsResult( param );
	}


	/// <summary>
	/// Default greeting point handler; 0.
	/// </summary>
	protected virtual int recvGmsvGreetingPoint( GmsvGreetingPoint param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvGreetingPoint.
	/// </summary>
	private static int
	recvGmsvGreetingPoint(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvGreetingPoint
		 param;
		Boxers.Unbox_GmsvGreetingPoint( out param, v );
		self.OnRecvGmsvGreetingPoint?.Invoke( param );
		return self.recvGmsvGreetingPoint( param );
	}


	/// <summary>
	/// Base party lobby handler; 0.
	/// </summary>
	protected virtual int recvGmsvPartyLobbyInfo( GmsvPartyLobbyInfo param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvPartyLobbyInfo.
	/// </summary>
	private static int
	recvGmsvPartyLobbyInfo(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPartyLobbyInfo
		 param;
		Boxers.Unbox_GmsvPartyLobbyInfo( out param, v );
		self.OnRecvGmsvPartyLobbyInfo?.Invoke( param );
		return self.recvGmsvPartyLobbyInfo( param );
	}


	/// <summary>
	/// Default handler for invitable guild members; 0.
	/// </summary>
	protected virtual int recvGmsvPossibleInvitedGuildMembers( GmsvPossibleInvitedGuildMembers param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvPossibleInvitedGuildMembers.
	/// </summary>
	private static int
	recvGmsvPossibleInvitedGuildMembers(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPossibleInvitedGuildMembers
		 param;
		Boxers.Unbox_GmsvPossibleInvitedGuildMembers( out param, v );
		self.OnRecvGmsvPossibleInvitedGuildMembers?.Invoke( param );
		return self.recvGmsvPossibleInvitedGuildMembers( param );
	}


	/// <summary>
	/// Base handler for invitable friends outside the guild; 0.
	/// </summary>
	protected virtual int recvGmsvPossibleInvitedFriendsWithoutGuildMembers( GmsvPossibleInvitedFriendsWithoutGuildMembers param ) {
		return 0;
	}

	/// <summary>
	/// Dispatcher for GmsvPossibleInvitedFriendsWithoutGuildMembers.
	/// </summary>
	private static int
	recvGmsvPossibleInvitedFriendsWithoutGuildMembers(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvPossibleInvitedFriendsWithoutGuildMembers
		 param;
		Boxers.Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers( out param, v );
		self.OnRecvGmsvPossibleInvitedFriendsWithoutGuildMembers?.Invoke( param );
		return self.recvGmsvPossibleInvitedFriendsWithoutGuildMembers( param );
	}


	/// <summary>
	/// Default party invitation result handler; 0.
	/// </summary>
	protected virtual int recvGmsvResultToInviteToParty( GmsvResultToInviteToParty param ) {
		return 0;
	}

	/// <summary>
	/// Last dispatcher in the file, with the same unbox, notify, handle order as every other one.
	/// </summary>
	private static int
	recvGmsvResultToInviteToParty(
		CGmClCliBase
		 self
		,IDecoded
		 v
	) {
		GmsvResultToInviteToParty
		 param;
		Boxers.Unbox_GmsvResultToInviteToParty( out param, v );
		self.OnRecvGmsvResultToInviteToParty?.Invoke( param );
		return self.recvGmsvResultToInviteToParty( param );
	}
}
}
