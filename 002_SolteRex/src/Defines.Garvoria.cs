/*
 * Defines the message objects for guild operations: applications, invitations, member actions, tag
 * settings, history and bonus lists. Each is a plain class of public fields with the same three
 * members. To send, a caller fills the fields and calls Pack, which passes the object to the
 * matching Boxers.Box_ function and encodes what it returns with MsgPackEncoder. To receive,
 * Unpack decodes the bytes with MsgPackDecoder and lets the matching Boxers.Unbox_ function build
 * the instance through an out parameter. clear gives each field a fresh object, an empty string or
 * array, zero, false, or a named enum member, and no class refers to another of these message
 * classes.
 */
namespace SolteRex {
	//---------------------------------------------------------------------------------
	public class GmsvInquiryVariationResult {
		/// <summary>
		/// Result code for a variation inquiry; a freshly constructed instance holds the enum's
		/// zero value until clear or the unboxer assigns it.
		/// </summary>
		public e_InquiryVariationRep ret;

		//-------------------------------------------------------------------------
		public void clear(){
			// The reset value is named as VariationTrue, so the cleared state does not depend on
			// which enum member happens to be zero.
			ret = e_InquiryVariationRep.VariationTrue;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Boxing comes first and encoding second, so a field added to this class reaches the
			// bytes only through what Box_GmsvInquiryVariationResult does with it.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvInquiryVariationResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvInquiryVariationResult Unpack(byte[] bin) {
			// Left unassigned because the out argument below obliges the unboxer to assign it
			// before it returns normally.
			GmsvInquiryVariationResult v;
			// The decoded value goes straight to the matching unboxer; Unpack adds no checks of
			// its own, so any failure here comes from the decoder or the unboxer.
			SolteRex.Boxers.Unbox_GmsvInquiryVariationResult( out v, MsgPackDecoder.Decode(bin));
			// Returns whatever instance the unboxer produced, without clearing or validating it.
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvVariationNotice {
		/// <summary>
		/// Kind of change being announced, read together with the UID array below; a new instance
		/// holds the enum's zero value.
		/// </summary>
		public e_VariationNoticeType type;
		/// <summary>
		/// Starts as an empty array rather than null, so a fresh notice can be packed or iterated
		/// without a null check.
		/// </summary>
		public CharacterUID[] variationCharacterUIDs = new CharacterUID[0];

		//-------------------------------------------------------------------------
		public void clear(){
			// IncreaseByApply is the reset kind, named explicitly rather than left to the enum's
			// zero value.
			type = e_VariationNoticeType.IncreaseByApply;
			// A new empty array replaces the old one instead of emptying it in place, so a caller
			// still holding the previous array keeps its contents.
			variationCharacterUIDs = new CharacterUID[0];
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Same two-stage path as every Pack in this file; whether and how the UID array is
			// written depends on Box_GmsvVariationNotice.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvVariationNotice(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvVariationNotice Unpack(byte[] bin) {
			GmsvVariationNotice v;
			// Whether the array arrives empty or filled depends entirely on what
			// Unbox_GmsvVariationNotice assigns to v.
			SolteRex.Boxers.Unbox_GmsvVariationNotice( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyListRequest {
		/// <summary>
		/// Requested page of the apply list; as a uint it cannot be negative.
		/// </summary>
		public uint page;

		//-------------------------------------------------------------------------
		public void clear(){
			// Zero is both the field's default and its reset value, so a fresh request and a
			// cleared one ask for the same page.
			page = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The single page number is the whole content passed to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyListRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyListRequest Unpack(byte[] bin) {
			GmsvApplyListRequest v;
			SolteRex.Boxers.Unbox_GmsvApplyListRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyListResult {
		/// <summary>
		/// Entries returned for one page; starts empty rather than null, so a cleared result reads
		/// as a page with no entries.
		/// </summary>
		public t_ApplyInfo[] applys = new t_ApplyInfo[0];
		/// <summary>
		/// Page size and overall count travel as two separate numbers, and no page count is
		/// carried, so a reader must derive it from these.
		/// </summary>
		public uint maxPerPage;
		/// <summary>
		/// Overall count, independent of how many entries sit in applys; the class does not tie the
		/// two together.
		/// </summary>
		public uint total;

		//-------------------------------------------------------------------------
		public void clear(){
			// All three fields reset together, so a cleared result never pairs an empty array with
			// a stale total or page size.
			applys = new t_ApplyInfo[0];
			maxPerPage = 0;
			total = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The boxer receives the whole object, including the array of t_ApplyInfo entries.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyListResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyListResult Unpack(byte[] bin) {
			GmsvApplyListResult v;
			// The entries, page size and total come back only as the unboxer sets them.
			SolteRex.Boxers.Unbox_GmsvApplyListResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyAssentRequest {
		/// <summary>
		/// Target character of the assent; a fresh CharacterUID means the field is not null on a
		/// new instance.
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Replaces the UID object instead of resetting its members, so a reference taken
			// earlier keeps its old contents.
			toCharacterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Only the target UID is passed on to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyAssentRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyAssentRequest Unpack(byte[] bin) {
			GmsvApplyAssentRequest v;
			// The unboxer must assign v, including its toCharacterUID.
			SolteRex.Boxers.Unbox_GmsvApplyAssentRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyAssentResult {
		/// <summary>
		/// Outcome code of type e_ApplyAssentOrRejectResult, the same enum GmsvApplyRejectResult
		/// uses, so both answers draw from one set of codes.
		/// </summary>
		public e_ApplyAssentOrRejectResult ret;
		/// <summary>
		/// Same field name and type as in the assent request, carried here alongside the outcome.
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value, so a result that is cleared and sent without setting ret
			// reports Success.
			ret = e_ApplyAssentOrRejectResult.Success;
			// A fresh UID object, so no character from an earlier use stays attached after clear.
			toCharacterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Both the outcome and the UID go to Box_GmsvApplyAssentResult.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyAssentResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyAssentResult Unpack(byte[] bin) {
			GmsvApplyAssentResult v;
			// v is built by the reject counterpart's sibling unboxer for assent results, matching
			// the class name.
			SolteRex.Boxers.Unbox_GmsvApplyAssentResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyRejectRequest {
		/// <summary>
		/// Same shape as GmsvApplyAssentRequest; only the class, and so the boxer Pack calls,
		/// differs.
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// New UID object rather than a member-wise reset, as in the other clear methods.
			toCharacterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Which boxer is called here is the only thing that separates this message's bytes
			// from an assent request with the same UID.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyRejectRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyRejectRequest Unpack(byte[] bin) {
			GmsvApplyRejectRequest v;
			// Decoded value is handed to the reject-request unboxer.
			SolteRex.Boxers.Unbox_GmsvApplyRejectRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvApplyRejectResult {
		/// <summary>
		/// Shares e_ApplyAssentOrRejectResult with the assent result.
		/// </summary>
		public e_ApplyAssentOrRejectResult ret;
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// As with the assent result, clearing leaves ret at Success, so a cleared result sent
			// unchanged reports Success.
			ret = e_ApplyAssentOrRejectResult.Success;
			toCharacterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Outcome and UID go to Box_GmsvApplyRejectResult together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvApplyRejectResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvApplyRejectResult Unpack(byte[] bin) {
			GmsvApplyRejectResult v;
			// The unboxer fills both ret and toCharacterUID as far as it assigns them.
			SolteRex.Boxers.Unbox_GmsvApplyRejectResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvMyApplyInfoRequest {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The class has no fields and clear does nothing, so every instance is handed to
			// Box_GmsvMyApplyInfoRequest in the same state.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvMyApplyInfoRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvMyApplyInfoRequest Unpack(byte[] bin) {
			GmsvMyApplyInfoRequest v;
			// No fields to restore; the unboxer only needs to produce an instance.
			SolteRex.Boxers.Unbox_GmsvMyApplyInfoRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvMyApplyInfoResult {
		/// <summary>
		/// Guild the application refers to; a fresh GuildID means the field is not null on a new
		/// instance.
		/// </summary>
		public GuildID guildID = new GuildID();
		/// <summary>
		/// Empty string, not null, both on construction and after clear.
		/// </summary>
		public string guildName = "";
		/// <summary>
		/// A byte, so the count is limited to 0 through 255.
		/// </summary>
		public byte memberNum;
		/// <summary>
		/// Also a byte, 0 through 255; this class does not relate it to memberNum, so any limit
		/// between them is up to the code that fills them.
		/// </summary>
		public byte memberMaxNum;
		/// <summary>
		/// Starts and resets as an empty string rather than null.
		/// </summary>
		public string introduction = "";

		//-------------------------------------------------------------------------
		public void clear(){
			// Every field is reassigned, so no data from a previous application survives a clear.
			guildID = new GuildID();
			guildName = "";
			memberNum = 0;
			memberMaxNum = 0;
			introduction = "";
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// All five fields are handed to the boxer as one object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvMyApplyInfoResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvMyApplyInfoResult Unpack(byte[] bin) {
			GmsvMyApplyInfoResult v;
			// The strings come back only as the unboxer assigns them; Unpack does not substitute
			// empty strings.
			SolteRex.Boxers.Unbox_GmsvMyApplyInfoResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvCancelApplyGuildRequest {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// No fields, so the request carries nothing beyond what
			// Box_GmsvCancelApplyGuildRequest produces for an empty object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvCancelApplyGuildRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvCancelApplyGuildRequest Unpack(byte[] bin) {
			GmsvCancelApplyGuildRequest v;
			// The unboxer only has to assign an instance to v.
			SolteRex.Boxers.Unbox_GmsvCancelApplyGuildRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvCancelApplyGuildResult {
		/// <summary>
		/// Outcome of the cancel, typed as e_RejectApplyResult.
		/// </summary>
		public e_RejectApplyResult ret;

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value, named explicitly rather than left to the enum's zero
			// value.
			ret = e_RejectApplyResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Only the outcome code is passed to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvCancelApplyGuildResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvCancelApplyGuildResult Unpack(byte[] bin) {
			GmsvCancelApplyGuildResult v;
			// ret is set only as far as the unboxer assigns it.
			SolteRex.Boxers.Unbox_GmsvCancelApplyGuildResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvActionHistoryListRequest {
		/// <summary>
		/// Requested history page; unsigned, so never negative.
		/// </summary>
		public uint page;

		//-------------------------------------------------------------------------
		public void clear(){
			// A cleared request asks for the same page as a freshly built one.
			page = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The page number is the only data given to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvActionHistoryListRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvActionHistoryListRequest Unpack(byte[] bin) {
			GmsvActionHistoryListRequest v;
			// Decoded value is mapped back by the history-request unboxer.
			SolteRex.Boxers.Unbox_GmsvActionHistoryListRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvActionHistoryListResult {
		/// <summary>
		/// History entries for one page; starts as an empty array rather than null.
		/// </summary>
		public t_ActionHistoryInfo[] actionHistorys = new t_ActionHistoryInfo[0];
		/// <summary>
		/// Page size carried separately from the entries, as in the other list results.
		/// </summary>
		public uint maxPerPage;
		/// <summary>
		/// Overall count of history entries, not the length of actionHistorys.
		/// </summary>
		public uint total;

		//-------------------------------------------------------------------------
		public void clear(){
			// Array, page size and total reset together so they never disagree after clear.
			actionHistorys = new t_ActionHistoryInfo[0];
			maxPerPage = 0;
			total = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The whole object, including the t_ActionHistoryInfo array, goes to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvActionHistoryListResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvActionHistoryListResult Unpack(byte[] bin) {
			GmsvActionHistoryListResult v;
			// Entries and counts come back only as the unboxer sets them.
			SolteRex.Boxers.Unbox_GmsvActionHistoryListResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvUpdateActionHistoryReadTime {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// No fields, so Pack always hands an empty object to
			// Box_GmsvUpdateActionHistoryReadTime.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvUpdateActionHistoryReadTime(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvUpdateActionHistoryReadTime Unpack(byte[] bin) {
			GmsvUpdateActionHistoryReadTime v;
			// Unpacking only has to yield an instance; there is nothing to fill.
			SolteRex.Boxers.Unbox_GmsvUpdateActionHistoryReadTime( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvNotifyRequest {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Another field-less message; the boxer alone decides its bytes.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvNotifyRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvNotifyRequest Unpack(byte[] bin) {
			GmsvNotifyRequest v;
			// The unboxer produces the instance with no fields to assign.
			SolteRex.Boxers.Unbox_GmsvNotifyRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvNotifyResult {
		/// <summary>
		/// Kind of notification reported back.
		/// </summary>
		public e_NotifyKind ret;

		//-------------------------------------------------------------------------
		public void clear(){
			// The reset value is NotNotify, not a success member, so a cleared result reports no
			// notification.
			ret = e_NotifyKind.NotNotify;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Only the notification kind is boxed.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvNotifyResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvNotifyResult Unpack(byte[] bin) {
			GmsvNotifyResult v;
			// ret holds whatever the unboxer assigns.
			SolteRex.Boxers.Unbox_GmsvNotifyResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvChangeGuildMasterRequest {
		/// <summary>
		/// Character proposed as the new guild master; a fresh UID object means it is not null on a
		/// new instance.
		/// </summary>
		public CharacterUID newGuildMaster = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// New UID object instead of a member-wise reset.
			newGuildMaster = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The proposed master's UID is the only content passed on.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvChangeGuildMasterRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvChangeGuildMasterRequest Unpack(byte[] bin) {
			GmsvChangeGuildMasterRequest v;
			SolteRex.Boxers.Unbox_GmsvChangeGuildMasterRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvChangeGuildMasterResult {
		/// <summary>
		/// Carries the same UID field as the request, next to the outcome code.
		/// </summary>
		public CharacterUID newGuildMaster = new CharacterUID();
		/// <summary>
		/// Outcome of the change, typed as e_ChangeMasterResult.
		/// </summary>
		public e_ChangeMasterResult ret;

		//-------------------------------------------------------------------------
		public void clear(){
			newGuildMaster = new CharacterUID();
			// Clearing leaves ret at Success, so a cleared result sent unchanged reports Success.
			ret = e_ChangeMasterResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// UID and outcome are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvChangeGuildMasterResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvChangeGuildMasterResult Unpack(byte[] bin) {
			GmsvChangeGuildMasterResult v;
			SolteRex.Boxers.Unbox_GmsvChangeGuildMasterResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildDataReFreshNotify {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Has no fields, so every instance packs from the same empty state.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildDataReFreshNotify(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildDataReFreshNotify Unpack(byte[] bin) {
			GmsvGuildDataReFreshNotify v;
			// Unpacking yields an instance with no data to restore.
			SolteRex.Boxers.Unbox_GmsvGuildDataReFreshNotify( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvAddExpTimeByFirstLoginRequest {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Field-less request; its content is whatever the boxer writes for an empty object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvAddExpTimeByFirstLoginRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvAddExpTimeByFirstLoginRequest Unpack(byte[] bin) {
			GmsvAddExpTimeByFirstLoginRequest v;
			// Nothing to fill; the unboxer only assigns v.
			SolteRex.Boxers.Unbox_GmsvAddExpTimeByFirstLoginRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvAddExpTimeByFirstLoginResult {
		/// <summary>
		/// Outcome of the first-login time addition.
		/// </summary>
		public e_AddExpTimeByFirstLoginResult ret;

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value, named explicitly.
			ret = e_AddExpTimeByFirstLoginResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Only the outcome code reaches the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvAddExpTimeByFirstLoginResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvAddExpTimeByFirstLoginResult Unpack(byte[] bin) {
			GmsvAddExpTimeByFirstLoginResult v;
			SolteRex.Boxers.Unbox_GmsvAddExpTimeByFirstLoginResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvRequestToGreetMembers {
		/// <summary>
		/// Character sending the greeting; not null on a new instance.
		/// </summary>
		public CharacterUID sender = new CharacterUID();
		/// <summary>
		/// Starts empty rather than null, so a fresh request names no receivers.
		/// </summary>
		public CharacterUID[] receivers = new CharacterUID[0];
		/// <summary>
		/// Greeting text, empty by default and after clear.
		/// </summary>
		public string message = "";
		/// <summary>
		/// A bool, false by default and after clear.
		/// </summary>
		public bool privateFlag;

		//-------------------------------------------------------------------------
		public void clear(){
			// All four fields reset, so neither the receiver list nor the text carries over.
			sender = new CharacterUID();
			receivers = new CharacterUID[0];
			message = "";
			privateFlag = false;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Sender, receivers, text and flag all go to the boxer in one object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvRequestToGreetMembers(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvRequestToGreetMembers Unpack(byte[] bin) {
			GmsvRequestToGreetMembers v;
			// The receiver array comes back only as the unboxer sets it.
			SolteRex.Boxers.Unbox_GmsvRequestToGreetMembers( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvBanishGuildMemberRequest {
		/// <summary>
		/// Character to be banished; a fresh UID object on construction.
		/// </summary>
		public CharacterUID characterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// New UID object instead of resetting the old one.
			characterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Only the target UID is boxed.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvBanishGuildMemberRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvBanishGuildMemberRequest Unpack(byte[] bin) {
			GmsvBanishGuildMemberRequest v;
			SolteRex.Boxers.Unbox_GmsvBanishGuildMemberRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvBanishGuildMemberResult {
		/// <summary>
		/// Same UID field as the request, carried with the outcome.
		/// </summary>
		public CharacterUID characterUID = new CharacterUID();
		public e_BanishGuildMemberResult ret;

		//-------------------------------------------------------------------------
		public void clear(){
			characterUID = new CharacterUID();
			// Clearing leaves ret at Success, so a cleared result sent unchanged reports Success.
			ret = e_BanishGuildMemberResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// UID and outcome are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvBanishGuildMemberResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvBanishGuildMemberResult Unpack(byte[] bin) {
			GmsvBanishGuildMemberResult v;
			SolteRex.Boxers.Unbox_GmsvBanishGuildMemberResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingTagRequest {
		/// <summary>
		/// Guild whose tag settings are asked for.
		/// </summary>
		public GuildID guildID = new GuildID();
		/// <summary>
		/// Character making the request, carried beside the guild ID.
		/// </summary>
		public CharacterUID requesterCUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Both IDs get fresh objects, so neither keeps a value from an earlier request.
			guildID = new GuildID();
			requesterCUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Both IDs go to Box_GmsvGuildSettingTagRequest.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingTagRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingTagRequest Unpack(byte[] bin) {
			GmsvGuildSettingTagRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingTagRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingTagResult {
		/// <summary>
		/// Outcome of e_SettingTagResult, the enum the search-flag and tag-save results also use.
		/// </summary>
		public e_SettingTagResult ret;
		public GuildID guildID = new GuildID();
		/// <summary>
		/// The four tag fields are plain strings, empty rather than null by default and after
		/// clear.
		/// </summary>
		public string timing = "";
		public string style = "";
		public string pvp = "";
		public string age = "";
		/// <summary>
		/// The explicit false matches the default a bool field would have anyway.
		/// </summary>
		public bool searchFlag = false;
		public bool joinable = false;
		/// <summary>
		/// Fresh ServerTime object on construction and after clear.
		/// </summary>
		public ServerTime date = new ServerTime();

		//-------------------------------------------------------------------------
		public void clear(){
			// clear assigns guildID before ret, unlike the declaration order; the assignments are
			// independent, so the order has no effect.
			guildID = new GuildID();
			ret = e_SettingTagResult.Success;
			timing = "";
			style = "";
			pvp = "";
			age = "";
			searchFlag = false;
			joinable = false;
			// New ServerTime object rather than a reset of the old one.
			date = new ServerTime();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// All nine fields are handed to the boxer as one object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingTagResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingTagResult Unpack(byte[] bin) {
			GmsvGuildSettingTagResult v;
			// Strings, flags and date come back only as the unboxer assigns them.
			SolteRex.Boxers.Unbox_GmsvGuildSettingTagResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingSearchFlagSaveRequest {
		/// <summary>
		/// Guild whose search flag is being saved.
		/// </summary>
		public GuildID guildID = new GuildID();
		/// <summary>
		/// Requesting character, sent along with the guild ID.
		/// </summary>
		public CharacterUID requesterCUID = new CharacterUID();
		/// <summary>
		/// The value to save; false by default and after clear.
		/// </summary>
		public bool searchFlag = false;

		//-------------------------------------------------------------------------
		public void clear(){
			guildID = new GuildID();
			requesterCUID = new CharacterUID();
			searchFlag = false;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// IDs and flag are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingSearchFlagSaveRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingSearchFlagSaveRequest Unpack(byte[] bin) {
			GmsvGuildSettingSearchFlagSaveRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingSearchFlagSaveRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingSearchFlagSaveResult {
		/// <summary>
		/// Reuses e_SettingTagResult, so this answer shares codes with the tag-setting results.
		/// </summary>
		public e_SettingTagResult ret;

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value.
			ret = e_SettingTagResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingSearchFlagSaveResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingSearchFlagSaveResult Unpack(byte[] bin) {
			GmsvGuildSettingSearchFlagSaveResult v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingSearchFlagSaveResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingJoinableSaveRequest {
		/// <summary>
		/// Guild whose joinable setting is being saved.
		/// </summary>
		public GuildID guildID = new GuildID();
		public CharacterUID requesterCUID = new CharacterUID();
		/// <summary>
		/// The value to save; false by default and after clear.
		/// </summary>
		public bool joinable = false;

		//-------------------------------------------------------------------------
		public void clear(){
			guildID = new GuildID();
			requesterCUID = new CharacterUID();
			joinable = false;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// IDs and flag go to the boxer together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingJoinableSaveRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingJoinableSaveRequest Unpack(byte[] bin) {
			GmsvGuildSettingJoinableSaveRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingJoinableSaveRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingJoinableSaveResult {
		/// <summary>
		/// This outcome field is named result, of type JoinableSaveResult, unlike the ret fields
		/// elsewhere, so code reading it must use that name.
		/// </summary>
		public JoinableSaveResult result;
		/// <summary>
		/// Joinable value carried with the outcome; false after clear.
		/// </summary>
		public bool joinable = false;

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value for result.
			result = JoinableSaveResult.Success;
			joinable = false;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Outcome and flag are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingJoinableSaveResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingJoinableSaveResult Unpack(byte[] bin) {
			GmsvGuildSettingJoinableSaveResult v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingJoinableSaveResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingTagSaveRequest {
		/// <summary>
		/// Guild whose tag strings are being saved.
		/// </summary>
		public GuildID guildID = new GuildID();
		public CharacterUID requesterCUID = new CharacterUID();
		/// <summary>
		/// The four tag strings below are empty rather than null by default and after clear.
		/// </summary>
		public string timing = "";
		public string style = "";
		public string pvp = "";
		public string age = "";

		//-------------------------------------------------------------------------
		public void clear(){
			// All six fields reset, so no tag text from an earlier request survives.
			guildID = new GuildID();
			requesterCUID = new CharacterUID();
			timing = "";
			style = "";
			pvp = "";
			age = "";
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// IDs and all four tag strings are handed to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingTagSaveRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingTagSaveRequest Unpack(byte[] bin) {
			GmsvGuildSettingTagSaveRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingTagSaveRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildSettingTagSaveResult {
		/// <summary>
		/// Shares e_SettingTagResult with the other tag-setting results.
		/// </summary>
		public e_SettingTagResult ret;
		/// <summary>
		/// Fresh ServerTime object on construction.
		/// </summary>
		public ServerTime date = new ServerTime();

		//-------------------------------------------------------------------------
		public void clear(){
			ret = e_SettingTagResult.Success;
			// Replaces the ServerTime object rather than resetting it.
			date = new ServerTime();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildSettingTagSaveResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildSettingTagSaveResult Unpack(byte[] bin) {
			GmsvGuildSettingTagSaveResult v;
			SolteRex.Boxers.Unbox_GmsvGuildSettingTagSaveResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationRequest {
		/// <summary>
		/// Character being invited; not null on a new instance.
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();
		/// <summary>
		/// Invitation text, empty rather than null.
		/// </summary>
		public string message = "";

		//-------------------------------------------------------------------------
		public void clear(){
			toCharacterUID = new CharacterUID();
			message = "";
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Target UID and text are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationRequest Unpack(byte[] bin) {
			GmsvGuildInvitationRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationResult {
		/// <summary>
		/// Outcome of the invitation, typed as e_GuildInvitationResult.
		/// </summary>
		public e_GuildInvitationResult ret;
		public CharacterUID toCharacterUID = new CharacterUID();
		/// <summary>
		/// Both sides of the invitation are carried, each as its own UID object.
		/// </summary>
		public CharacterUID fromCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// clear resets the UIDs before ret; the assignments are independent, so the order has
			// no effect.
			toCharacterUID = new CharacterUID();
			fromCharacterUID = new CharacterUID();
			ret = e_GuildInvitationResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Outcome and both UIDs go to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationResult Unpack(byte[] bin) {
			GmsvGuildInvitationResult v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationListRequest {
		/// <summary>
		/// Requested page of invitations; unsigned, so never negative.
		/// </summary>
		public uint page;

		//-------------------------------------------------------------------------
		public void clear(){
			// Zero is both the default and the reset value.
			page = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationListRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationListRequest Unpack(byte[] bin) {
			GmsvGuildInvitationListRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationListRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationListResult {
		/// <summary>
		/// Invitation entries for one page; starts empty rather than null.
		/// </summary>
		public t_GuildInvitationListInfo[] invitations = new t_GuildInvitationListInfo[0];
		/// <summary>
		/// Page size, separate from the overall count.
		/// </summary>
		public uint maxPerPage;
		/// <summary>
		/// Overall count of invitations, not the length of the array.
		/// </summary>
		public uint total;

		//-------------------------------------------------------------------------
		public void clear(){
			// Array and both counts reset together.
			invitations = new t_GuildInvitationListInfo[0];
			maxPerPage = 0;
			total = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The whole page goes to the boxer in one object.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationListResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationListResult Unpack(byte[] bin) {
			GmsvGuildInvitationListResult v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationListResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationCancelRequest {
		/// <summary>
		/// Character whose invitation is being cancelled.
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// New UID object instead of a member-wise reset.
			toCharacterUID = new CharacterUID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationCancelRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationCancelRequest Unpack(byte[] bin) {
			GmsvGuildInvitationCancelRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationCancelRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationCancelResult {
		/// <summary>
		/// Outcome of the cancel, typed as e_GuildInvitationCancelResult.
		/// </summary>
		public e_GuildInvitationCancelResult ret;
		public CharacterUID toCharacterUID = new CharacterUID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Clearing leaves ret at Success, so a cleared result sent unchanged reports Success.
			toCharacterUID = new CharacterUID();
			ret = e_GuildInvitationCancelResult.Success;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationCancelResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationCancelResult Unpack(byte[] bin) {
			GmsvGuildInvitationCancelResult v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationCancelResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationMessageListRequest {
		/// <summary>
		/// Requested page of invitation messages.
		/// </summary>
		public uint page;

		//-------------------------------------------------------------------------
		public void clear(){
			// A cleared request asks for the same page as a fresh one.
			page = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationMessageListRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationMessageListRequest Unpack(byte[] bin) {
			GmsvGuildInvitationMessageListRequest v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationMessageListRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvGuildInvitationMessageListResult {
		/// <summary>
		/// Message entries for one page; starts empty rather than null.
		/// </summary>
		public t_GuildInvitationMessageListInfo[] invitationMessages = new t_GuildInvitationMessageListInfo[0];
		/// <summary>
		/// Page size and total are separate uints, as in the other list results.
		/// </summary>
		public uint maxPerPage;
		public uint total;

		//-------------------------------------------------------------------------
		public void clear(){
			// Array and counts reset together so they never disagree after clear.
			invitationMessages = new t_GuildInvitationMessageListInfo[0];
			maxPerPage = 0;
			total = 0;
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The whole page is handed to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvGuildInvitationMessageListResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvGuildInvitationMessageListResult Unpack(byte[] bin) {
			GmsvGuildInvitationMessageListResult v;
			SolteRex.Boxers.Unbox_GmsvGuildInvitationMessageListResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvInvitationAssentRequest {
		/// <summary>
		/// Guild whose invitation is accepted, identified by GuildID rather than by a character
		/// UID.
		/// </summary>
		public GuildID fromGuildID = new GuildID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Fresh GuildID object after clear.
			fromGuildID = new GuildID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvInvitationAssentRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvInvitationAssentRequest Unpack(byte[] bin) {
			GmsvInvitationAssentRequest v;
			SolteRex.Boxers.Unbox_GmsvInvitationAssentRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvInvitationAssentResult {
		/// <summary>
		/// Outcome of e_InvitationAssentOrRejectResult, the same enum the reject result uses.
		/// </summary>
		public e_InvitationAssentOrRejectResult ret;
		/// <summary>
		/// Inviting character, carried back with the outcome.
		/// </summary>
		public CharacterUID fromCharacterUID = new CharacterUID();
		/// <summary>
		/// Name of the inviting guild, empty rather than null.
		/// </summary>
		public string fromGuildName = "";

		//-------------------------------------------------------------------------
		public void clear(){
			// Clearing leaves ret at Success, so a cleared result sent unchanged reports Success.
			ret = e_InvitationAssentOrRejectResult.Success;
			fromCharacterUID = new CharacterUID();
			fromGuildName = "";
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Outcome, UID and guild name are boxed together.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvInvitationAssentResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvInvitationAssentResult Unpack(byte[] bin) {
			GmsvInvitationAssentResult v;
			SolteRex.Boxers.Unbox_GmsvInvitationAssentResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvInvitationRejectRequest {
		/// <summary>
		/// Same shape as the assent request; only the class and its boxer differ.
		/// </summary>
		public GuildID fromGuildID = new GuildID();

		//-------------------------------------------------------------------------
		public void clear(){
			// Fresh GuildID object after clear.
			fromGuildID = new GuildID();
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvInvitationRejectRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvInvitationRejectRequest Unpack(byte[] bin) {
			GmsvInvitationRejectRequest v;
			SolteRex.Boxers.Unbox_GmsvInvitationRejectRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvInvitationRejectResult {
		/// <summary>
		/// Shares e_InvitationAssentOrRejectResult with the assent result.
		/// </summary>
		public e_InvitationAssentOrRejectResult ret;
		public CharacterUID fromCharacterUID = new CharacterUID();
		public string fromGuildName = "";

		//-------------------------------------------------------------------------
		public void clear(){
			// Success is the reset value here as well.
			ret = e_InvitationAssentOrRejectResult.Success;
			fromCharacterUID = new CharacterUID();
			fromGuildName = "";
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Outcome, UID and guild name go to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvInvitationRejectResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvInvitationRejectResult Unpack(byte[] bin) {
			GmsvInvitationRejectResult v;
			SolteRex.Boxers.Unbox_GmsvInvitationRejectResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvBonusListRequest {

		//-------------------------------------------------------------------------
		public void clear(){
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// Field-less request; every instance reaches the boxer in the same empty state.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvBonusListRequest(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvBonusListRequest Unpack(byte[] bin) {
			GmsvBonusListRequest v;
			SolteRex.Boxers.Unbox_GmsvBonusListRequest( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

	//---------------------------------------------------------------------------------
	public class GmsvBonusListResult {
		/// <summary>
		/// Bonus entries; starts as an empty array rather than null, and no page fields are
		/// carried.
		/// </summary>
		public t_GuildSettingBonusData[] bonus = new t_GuildSettingBonusData[0];

		//-------------------------------------------------------------------------
		public void clear(){
			// A new empty array replaces the old one, so a caller still holding the previous array
			// keeps its entries.
			bonus = new t_GuildSettingBonusData[0];
		}

		//-------------------------------------------------------------------------
		public byte[] Pack() {
			// The bonus array is the only content passed to the boxer.
			return MsgPackEncoder.Encode(SolteRex.Boxers.Box_GmsvBonusListResult(this));
		}		

		//-------------------------------------------------------------------------
		public static GmsvBonusListResult Unpack(byte[] bin) {
			GmsvBonusListResult v;
			// The entries come back only as Unbox_GmsvBonusListResult assigns them.
			SolteRex.Boxers.Unbox_GmsvBonusListResult( out v, MsgPackDecoder.Decode(bin));
			return v;
		}
	};

}
