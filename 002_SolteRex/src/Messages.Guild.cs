// Guild messages and records. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.AnnouncementAndSubEquip.cs, Boxers.GuildInfo.cs, Boxers.GuildSearchAndApply.cs, Boxers.GuildMembers.cs).
namespace SolteRex
{
	/// <summary>
	/// Guild application: the target GuildID plus a free-text message. GmsvApplyGuildResult carries
	/// a guildID, a guildName and an e_AppendApplyRep.
	/// </summary>
	public class GmsvApplyGuildRequest
	{
		public GuildID guildID = new GuildID();
		public string message = "";

		/// <summary>
		/// clear resets message to a non-null string and gives guildID a new GuildID, so the
		/// previous GuildID object is left unchanged for anyone still holding it.
		/// </summary>
		public void clear() { guildID = new GuildID(); message = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvApplyGuildRequest(this)); }
		public static GmsvApplyGuildRequest Unpack(byte[] bin) { GmsvApplyGuildRequest self; Boxers.Unbox_GmsvApplyGuildRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvApplyGuildResult
	{
		public GuildID guildID = new GuildID();
		public string guildName = "";
		public e_AppendApplyRep ret;

		/// <summary>
		/// ret resets to (e_AppendApplyRep)0. Whether 0 means success is decided by that enum, not
		/// by this class.
		/// </summary>
		public void clear() { guildID = new GuildID(); guildName = ""; ret = (e_AppendApplyRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvApplyGuildResult(this)); }
		public static GmsvApplyGuildResult Unpack(byte[] bin) { GmsvApplyGuildResult self; Boxers.Unbox_GmsvApplyGuildResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Introduction change request: the only field is the new text.
	/// </summary>
	public class GmsvChangeGuildIntroductionRequest
	{
		public string newGuildIntroduction = "";

		public void clear() { newGuildIntroduction = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeGuildIntroductionRequest(this)); }
		public static GmsvChangeGuildIntroductionRequest Unpack(byte[] bin) { GmsvChangeGuildIntroductionRequest self; Boxers.Unbox_GmsvChangeGuildIntroductionRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The result puts ret before the text, and the name-change result below uses the same order
	/// and the same e_GuildChangeTextResult.
	/// </summary>
	public class GmsvChangeGuildIntroductionResult
	{
		public e_GuildChangeTextResult ret;
		public string newGuildIntroduction = "";

		public void clear() { ret = (e_GuildChangeTextResult)0; newGuildIntroduction = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeGuildIntroductionResult(this)); }
		public static GmsvChangeGuildIntroductionResult Unpack(byte[] bin) { GmsvChangeGuildIntroductionResult self; Boxers.Unbox_GmsvChangeGuildIntroductionResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Mirrors the introduction request with a name instead of an introduction;
	/// GmsvChangeGuildNameResult pairs with it.
	/// </summary>
	public class GmsvChangeGuildNameRequest
	{
		public string newGuildName = "";

		public void clear() { newGuildName = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeGuildNameRequest(this)); }
		public static GmsvChangeGuildNameRequest Unpack(byte[] bin) { GmsvChangeGuildNameRequest self; Boxers.Unbox_GmsvChangeGuildNameRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvChangeGuildNameResult
	{
		public e_GuildChangeTextResult ret;
		public string newGuildName = "";

		public void clear() { ret = (e_GuildChangeTextResult)0; newGuildName = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeGuildNameResult(this)); }
		public static GmsvChangeGuildNameResult Unpack(byte[] bin) { GmsvChangeGuildNameResult self; Boxers.Unbox_GmsvChangeGuildNameResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Asks for details by GuildID; GmsvGuildDetailedInfoRequestFromCharacterUID asks for them by a
	/// character's uid instead.
	/// </summary>
	public class GmsvGuildDetailedInfoRequest
	{
		public GuildID guildID = new GuildID();

		public void clear() { guildID = new GuildID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildDetailedInfoRequest(this)); }
		public static GmsvGuildDetailedInfoRequest Unpack(byte[] bin) { GmsvGuildDetailedInfoRequest self; Boxers.Unbox_GmsvGuildDetailedInfoRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvGuildDetailedInfoRequestFromCharacterUID
	{
		public CharacterUID searchCharacterUID = new CharacterUID();

		public void clear() { searchCharacterUID = new CharacterUID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildDetailedInfoRequestFromCharacterUID(this)); }
		public static GmsvGuildDetailedInfoRequestFromCharacterUID Unpack(byte[] bin) { GmsvGuildDetailedInfoRequestFromCharacterUID self; Boxers.Unbox_GmsvGuildDetailedInfoRequestFromCharacterUID(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Member form of the detail result: searchCharacterUID first and result last, with the guild
	/// record and latestActionHistory between them.
	/// </summary>
	public class GmsvGuildDetailedInfoResultForMember
	{
		public CharacterUID searchCharacterUID = new CharacterUID();
		public t_GuildInfo guildInfo = new t_GuildInfo();
		public t_ActionHistoryInfo latestActionHistory = new t_ActionHistoryInfo();
		public e_GuildInfoRep result;

		/// <summary>
		/// clear rebuilds all three nested objects, so none is null afterwards; result goes to enum
		/// value 0.
		/// </summary>
		public void clear() { searchCharacterUID = new CharacterUID(); guildInfo = new t_GuildInfo(); latestActionHistory = new t_ActionHistoryInfo(); result = (e_GuildInfoRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildDetailedInfoResultForMember(this)); }
		public static GmsvGuildDetailedInfoResultForMember Unpack(byte[] bin) { GmsvGuildDetailedInfoResultForMember self; Boxers.Unbox_GmsvGuildDetailedInfoResultForMember(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Non-member form: the same fields as the member form, minus latestActionHistory.
	/// </summary>
	public class GmsvGuildDetailedInfoResultForNonMember
	{
		public CharacterUID searchCharacterUID = new CharacterUID();
		public t_GuildInfo guildInfo = new t_GuildInfo();
		public e_GuildInfoRep result;

		public void clear() { searchCharacterUID = new CharacterUID(); guildInfo = new t_GuildInfo(); result = (e_GuildInfoRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildDetailedInfoResultForNonMember(this)); }
		public static GmsvGuildDetailedInfoResultForNonMember Unpack(byte[] bin) { GmsvGuildDetailedInfoResultForNonMember self; Boxers.Unbox_GmsvGuildDetailedInfoResultForNonMember(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// No fields; an instance of the request has nothing to set, and clear is a no-op.
	/// </summary>
	public class GmsvGuildInfoRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildInfoRequest(this)); }
		public static GmsvGuildInfoRequest Unpack(byte[] bin) { GmsvGuildInfoRequest self; Boxers.Unbox_GmsvGuildInfoRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Bundles ret, the guild record, its bonus info and an array of t_GuildMemberInfo.
	/// </summary>
	public class GmsvGuildInfoResult
	{
		public e_GuildInfoRep ret;
		public t_GuildInfo guildInfo = new t_GuildInfo();
		public t_GuildBonusInfo guildBonusInfo = new t_GuildBonusInfo();
		/// <summary>
		/// memberInfo defaults to a zero-length array, so a fresh or cleared result reports Length
		/// 0 instead of null.
		/// </summary>
		public t_GuildMemberInfo[] memberInfo = new t_GuildMemberInfo[0];

		public void clear() { ret = (e_GuildInfoRep)0; guildInfo = new t_GuildInfo(); guildBonusInfo = new t_GuildBonusInfo(); memberInfo = new t_GuildMemberInfo[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildInfoResult(this)); }
		public static GmsvGuildInfoResult Unpack(byte[] bin) { GmsvGuildInfoResult self; Boxers.Unbox_GmsvGuildInfoResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Member list request keyed by GuildID.
	/// </summary>
	public class GmsvGuildMemberListRequest
	{
		public GuildID guildID = new GuildID();

		public void clear() { guildID = new GuildID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildMemberListRequest(this)); }
		public static GmsvGuildMemberListRequest Unpack(byte[] bin) { GmsvGuildMemberListRequest self; Boxers.Unbox_GmsvGuildMemberListRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The list result is GmsvGuildInfoResult without guildBonusInfo: ret, guildInfo, then the
	/// member array.
	/// </summary>
	public class GmsvGuildMemberListResult
	{
		public e_GuildInfoRep ret;
		public t_GuildInfo guildInfo = new t_GuildInfo();
		public t_GuildMemberInfo[] memberInfo = new t_GuildMemberInfo[0];

		public void clear() { ret = (e_GuildInfoRep)0; guildInfo = new t_GuildInfo(); memberInfo = new t_GuildMemberInfo[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildMemberListResult(this)); }
		public static GmsvGuildMemberListResult Unpack(byte[] bin) { GmsvGuildMemberListResult self; Boxers.Unbox_GmsvGuildMemberListResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Login and logout share the same two fields, CharacterUID then GuildID, and differ only in
	/// class and boxer.
	/// </summary>
	public class GmsvGuildMemberLogin
	{
		public CharacterUID characterUID = new CharacterUID();
		public GuildID guildID = new GuildID();

		public void clear() { characterUID = new CharacterUID(); guildID = new GuildID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildMemberLogin(this)); }
		public static GmsvGuildMemberLogin Unpack(byte[] bin) { GmsvGuildMemberLogin self; Boxers.Unbox_GmsvGuildMemberLogin(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvGuildMemberLogout
	{
		public CharacterUID characterUID = new CharacterUID();
		public GuildID guildID = new GuildID();

		public void clear() { characterUID = new CharacterUID(); guildID = new GuildID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildMemberLogout(this)); }
		public static GmsvGuildMemberLogout Unpack(byte[] bin) { GmsvGuildMemberLogout self; Boxers.Unbox_GmsvGuildMemberLogout(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Batch form: one message holds any number of t_GuildNameUpdateData entries, and an empty
	/// array is the default.
	/// </summary>
	public class GmsvGuildNameUpdateRequest
	{
		public t_GuildNameUpdateData[] data = new t_GuildNameUpdateData[0];

		public void clear() { data = new t_GuildNameUpdateData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGuildNameUpdateRequest(this)); }
		public static GmsvGuildNameUpdateRequest Unpack(byte[] bin) { GmsvGuildNameUpdateRequest self; Boxers.Unbox_GmsvGuildNameUpdateRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// GmsvInquiryApplyRequest, GmsvInquiryInvitationRequest and GmsvInquiryVariationRequest have
	/// no fields. The apply and invitation requests are paired with result classes holding only an
	/// enum ret.
	/// </summary>
	public class GmsvInquiryApplyRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquiryApplyRequest(this)); }
		public static GmsvInquiryApplyRequest Unpack(byte[] bin) { GmsvInquiryApplyRequest self; Boxers.Unbox_GmsvInquiryApplyRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvInquiryApplyResult
	{
		public e_InquiryApplyRep ret;

		/// <summary>
		/// ret resets to (e_InquiryApplyRep)0; the invitation result below does the same with
		/// e_InquiryInvitationRep.
		/// </summary>
		public void clear() { ret = (e_InquiryApplyRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquiryApplyResult(this)); }
		public static GmsvInquiryApplyResult Unpack(byte[] bin) { GmsvInquiryApplyResult self; Boxers.Unbox_GmsvInquiryApplyResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvInquiryInvitationRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquiryInvitationRequest(this)); }
		public static GmsvInquiryInvitationRequest Unpack(byte[] bin) { GmsvInquiryInvitationRequest self; Boxers.Unbox_GmsvInquiryInvitationRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvInquiryInvitationResult
	{
		public e_InquiryInvitationRep ret;

		public void clear() { ret = (e_InquiryInvitationRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquiryInvitationResult(this)); }
		public static GmsvInquiryInvitationResult Unpack(byte[] bin) { GmsvInquiryInvitationResult self; Boxers.Unbox_GmsvInquiryInvitationResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvInquiryVariationRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquiryVariationRequest(this)); }
		public static GmsvInquiryVariationRequest Unpack(byte[] bin) { GmsvInquiryVariationRequest self; Boxers.Unbox_GmsvInquiryVariationRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// GuildID comes before CharacterUID here, the reverse of GmsvGuildMemberLogin and
	/// GmsvGuildMemberLogout.
	/// </summary>
	public class GmsvLeaveGuildRequest
	{
		public GuildID guildID = new GuildID();
		public CharacterUID characterUID = new CharacterUID();

		public void clear() { guildID = new GuildID(); characterUID = new CharacterUID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLeaveGuildRequest(this)); }
		public static GmsvLeaveGuildRequest Unpack(byte[] bin) { GmsvLeaveGuildRequest self; Boxers.Unbox_GmsvLeaveGuildRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The leave result reports guildName and an e_LeaveGuildRep, not the GuildID sent in the
	/// request.
	/// </summary>
	public class GmsvLeaveGuildResult
	{
		public string guildName = "";
		public e_LeaveGuildRep ret;

		public void clear() { guildName = ""; ret = (e_LeaveGuildRep)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLeaveGuildResult(this)); }
		public static GmsvLeaveGuildResult Unpack(byte[] bin) { GmsvLeaveGuildResult self; Boxers.Unbox_GmsvLeaveGuildResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Request and result both carry a CharacterUID[] named players; they have the same field shape
	/// and differ only in class.
	/// </summary>
	public class GmsvRequestToCheckSameGuildForPlayers
	{
		public CharacterUID[] players = new CharacterUID[0];

		public void clear() { players = new CharacterUID[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToCheckSameGuildForPlayers(this)); }
		public static GmsvRequestToCheckSameGuildForPlayers Unpack(byte[] bin) { GmsvRequestToCheckSameGuildForPlayers self; Boxers.Unbox_GmsvRequestToCheckSameGuildForPlayers(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvResultOfSameGuildPlayers
	{
		public CharacterUID[] players = new CharacterUID[0];

		/// <summary>
		/// clear gives players a new empty array, so an array handed in earlier is not emptied in
		/// place.
		/// </summary>
		public void clear() { players = new CharacterUID[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvResultOfSameGuildPlayers(this)); }
		public static GmsvResultOfSameGuildPlayers Unpack(byte[] bin) { GmsvResultOfSameGuildPlayers self; Boxers.Unbox_GmsvResultOfSameGuildPlayers(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Search input: an isDefault flag, a name string, a t_SettingTag and a page number. page is a
	/// uint, so it cannot be negative, and clear sets it to 0.
	/// </summary>
	public class GmsvSearchGuildRequest
	{
		public bool isDefault;
		public string searchGuildName = "";
		public t_SettingTag settingTag = new t_SettingTag();
		public uint page;

		/// <summary>
		/// clear resets isDefault to false and replaces settingTag with a new t_SettingTag rather
		/// than resetting the old one.
		/// </summary>
		public void clear() { isDefault = false; searchGuildName = ""; settingTag = new t_SettingTag(); page = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSearchGuildRequest(this)); }
		public static GmsvSearchGuildRequest Unpack(byte[] bin) { GmsvSearchGuildRequest self; Boxers.Unbox_GmsvSearchGuildRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// totalNum is stored apart from guildInfos, so this class does not derive it from
	/// guildInfos.Length.
	/// </summary>
	public class GmsvSearchGuildResult
	{
		public t_GuildInfo[] guildInfos = new t_GuildInfo[0];
		public uint totalNum;

		public void clear() { guildInfos = new t_GuildInfo[0]; totalNum = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSearchGuildResult(this)); }
		public static GmsvSearchGuildResult Unpack(byte[] bin) { GmsvSearchGuildResult self; Boxers.Unbox_GmsvSearchGuildResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Summary of a guild: id, two strings, two MessageDataId values, a GuildLevel and two counts.
	/// MessageDataId.Kind gives Common as 0 and System as 1.
	/// </summary>
	public class JoinableGuild
	{
		public GuildID guildID = new GuildID();
		public string guildName = "";
		public string introduction = "";
		/// <summary>
		/// timing and style are separate MessageDataId objects, so changing one does not touch the
		/// other.
		/// </summary>
		public MessageDataId timing = new MessageDataId();
		public MessageDataId style = new MessageDataId();
		public GuildLevel level = new GuildLevel();
		/// <summary>
		/// memberNum and maxMemberNum are both uints, so neither count can be negative; clear sets
		/// both to 0.
		/// </summary>
		public uint memberNum;
		public uint maxMemberNum;

		/// <summary>
		/// clear gives fresh GuildID, MessageDataId and GuildLevel objects, so instances shared
		/// with other messages are not changed.
		/// </summary>
		public void clear() { guildID = new GuildID(); guildName = ""; introduction = ""; timing = new MessageDataId(); style = new MessageDataId(); level = new GuildLevel(); memberNum = 0; maxMemberNum = 0; }
		/// <summary>
		/// Boxes with Box_JoinableGuild and encodes; Unpack is the reverse through MsgPackDecoder
		/// and Unbox_JoinableGuild, and any exception from either reaches the caller.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_JoinableGuild(this)); }
		public static JoinableGuild Unpack(byte[] bin) { JoinableGuild self; Boxers.Unbox_JoinableGuild(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
