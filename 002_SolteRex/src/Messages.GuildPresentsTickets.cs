/*
 * Holds plain data records that are converted to and from msgpack bytes, with field names that
 * cover guild members, applications, invitations, action history and a message board, item
 * synthesis, presents, payment counters, tickets and invitation-code results. Every class follows
 * one pattern. Public fields get initializers so they start non-null. clear puts the fields back
 * to a starting state. Pack hands the instance to its matching Boxers box function and encodes
 * that result with MsgPackEncoder. The static Unpack decodes bytes with MsgPackDecoder and lets
 * the matching Boxers unbox function build the instance. Classes share no state; some hold
 * instances of others as fields or arrays.
 */
using System.Net.Sockets;

namespace SolteRex {
	/// <summary>
	/// Pairs a character's unique ID with an online flag; online starts as false, and clear returns
	/// it to false.
	/// </summary>
	public class t_GuildMemberInfo {

		public bool online = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// clear assigns a newly constructed CharacterUID rather than changing the current one,
			// so code still holding the previous value keeps it unchanged.
			characterUID = new CharacterUID();
			online = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			// Packing is two steps: Box_t_GuildMemberInfo turns this instance into an intermediate
			// value, then MsgPackEncoder.Encode turns that value into bytes. What reaches the
			// bytes is whatever the box function takes from this instance.
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildMemberInfo(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_GuildMemberInfo Unpack(byte[] bin) {
			// result is declared without a value; because it is passed as an out argument, the
			// language requires Unbox_t_GuildMemberInfo to assign it before returning.
			t_GuildMemberInfo result;
			// The bytes are decoded first, and the decoded value is what the unbox function reads.
			// Unpack returns exactly the instance that the unbox function assigned.
			Boxers.Unbox_t_GuildMemberInfo(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// キャラクタのユニークID
		/// </summary>
		public CharacterUID characterUID = new CharacterUID();
	}

	/// <summary>
	/// Application record made of a character ID, a server-side date and a free-text message.
	/// Nothing here limits the message's length or content.
	/// </summary>
	public class t_ApplyInfo {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			characterUID = new CharacterUID();
			date = new ServerTime();
			// message is reset to an empty string, not null, matching its initializer; code
			// reading a cleared record can call string members on it without a null check.
			message = "";
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ApplyInfo(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_ApplyInfo Unpack(byte[] bin) {
			t_ApplyInfo result;
			Boxers.Unbox_t_ApplyInfo(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// キャラクタのユニークID
		/// </summary>
		public CharacterUID characterUID = new CharacterUID();

		/// <summary>
		/// 申請日付
		/// </summary>
		public ServerTime date = new ServerTime();

		/// <summary>
		/// メッセージ
		/// </summary>
		public string message = "";
	}

	/// <summary>
	/// History entry for one action. It holds a character ID, its guild member state, a time, a
	/// message data ID and three arrays of attached values. Nothing here requires the arrays to
	/// have related lengths.
	/// </summary>
	public class t_ActionHistoryInfo {

		public e_GuildMemberState characterState = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			characterUID = new CharacterUID();
			// clear sets characterState to e_GuildMemberState.Unknown, while the field initializer
			// uses the enum's default. A new instance and a cleared one therefore match only if
			// Unknown is that enum's zero value.
			characterState = e_GuildMemberState.Unknown;
			date = new ServerTime();
			messageID = new MessageDataId();
			// clear swaps in new zero-length arrays rather than emptying the old ones in place.
			// Any caller that kept a reference to the old values, fourccs or multiIDs array still
			// sees its old contents.
			values = new int[0];
			fourccs = new string[0];
			multiIDs = new uint[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ActionHistoryInfo(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_ActionHistoryInfo Unpack(byte[] bin) {
			t_ActionHistoryInfo result;
			Boxers.Unbox_t_ActionHistoryInfo(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// キャラクタのユニークID
		/// </summary>
		public CharacterUID characterUID = new CharacterUID();

		/// <summary>
		/// アクション発生時刻
		/// </summary>
		public ServerTime date = new ServerTime();

		/// <summary>
		/// メッセージデータID
		/// </summary>
		public MessageDataId messageID = new MessageDataId();

		/// <summary>
		/// 付帯整数値
		/// </summary>
		public int[] values = new int[0];

		/// <summary>
		/// 付帯文字列
		/// </summary>
		public string[] fourccs = new string[0];

		/// <summary>
		/// 付帯ID番号
		/// </summary>
		public uint[] multiIDs = new uint[0];
	}

	/// <summary>
	/// Four independent string settings, all starting empty. Nothing here checks their values
	/// against a fixed set, so any string, including an empty one, is packed as is.
	/// </summary>
	public class t_SettingTag {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			timing = "";
			style = "";
			pvp = "";
			age = "";
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SettingTag(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_SettingTag Unpack(byte[] bin) {
			t_SettingTag result;
			Boxers.Unbox_t_SettingTag(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// 活動時間帯の設定
		/// </summary>
		public string timing = "";

		/// <summary>
		/// 活動スタイルの設定
		/// </summary>
		public string style = "";

		/// <summary>
		/// ＰＶＰの設定
		/// </summary>
		public string pvp = "";

		/// <summary>
		/// 現実世界年齢の設定
		/// </summary>
		public string age = "";
	}

	/// <summary>
	/// Invitation entry with two character IDs and a date. toCharacterUID and fromCharacterUID have
	/// the same type, so swapping them compiles without error; only the field names keep the
	/// direction right.
	/// </summary>
	public class t_GuildInvitationListInfo {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			toCharacterUID = new CharacterUID();
			fromCharacterUID = new CharacterUID();
			date = new ServerTime();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildInvitationListInfo(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_GuildInvitationListInfo Unpack(byte[] bin) {
			t_GuildInvitationListInfo result;
			Boxers.Unbox_t_GuildInvitationListInfo(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// 招待した先のキャラクタUID
		/// </summary>
		public CharacterUID toCharacterUID = new CharacterUID();

		/// <summary>
		/// 招待の発生源のキャラクタUID
		/// </summary>
		public CharacterUID fromCharacterUID = new CharacterUID();

		/// <summary>
		/// 日付
		/// </summary>
		public ServerTime date = new ServerTime();
	}

	/// <summary>
	/// Invitation message entry. It carries the sending guild's ID, level, name and member counts,
	/// plus the inviting character, a message and a date.
	/// </summary>
	public class t_GuildInvitationMessageListInfo {

		/// <summary>
		/// fromGuildMemberNum and fromGuildmemberMaxNum are unsigned. Nothing here enforces that
		/// the first does not exceed the second.
		/// </summary>
		public uint fromGuildMemberNum = default;
		public uint fromGuildmemberMaxNum = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			fromGuildID = new GuildID();
			fromGuildLevel = new GuildLevel();
			fromGuildName = "";
			// The two counts return to 0 together with the other fields, so a cleared entry
			// reports 0 of 0 members.
			fromGuildMemberNum = default;
			fromGuildmemberMaxNum = default;
			fromCharacterUID = new CharacterUID();
			message = "";
			date = new ServerTime();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildInvitationMessageListInfo(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_GuildInvitationMessageListInfo Unpack(byte[] bin) {
			t_GuildInvitationMessageListInfo result;
			Boxers.Unbox_t_GuildInvitationMessageListInfo(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// 送信元ギルドのギルドUID
		/// </summary>
		public GuildID fromGuildID = new GuildID();

		/// <summary>
		/// 送信元ギルドのギルドレベル
		/// </summary>
		public GuildLevel fromGuildLevel = new GuildLevel();

		/// <summary>
		/// 送信元ギルドのギルド名
		/// </summary>
		public string fromGuildName = "";

		/// <summary>
		/// 招待の発生源のキャラクタUID
		/// </summary>
		public CharacterUID fromCharacterUID = new CharacterUID();

		/// <summary>
		/// 招待メッセージ
		/// </summary>
		public string message = "";

		/// <summary>
		/// 日付
		/// </summary>
		public ServerTime date = new ServerTime();
	}

	/// <summary>
	/// One row of two unsigned values, levelUpperBounds and timeSpan, both starting at 0. The row
	/// carries no units or ordering of its own.
	/// </summary>
	public class t_GuildKickOutTimeSpan {

		public uint levelUpperBounds = default;
		public uint timeSpan = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// Both values go back to 0, the same as a newly constructed row.
			levelUpperBounds = default;
			timeSpan = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildKickOutTimeSpan(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_GuildKickOutTimeSpan Unpack(byte[] bin) {
			t_GuildKickOutTimeSpan result;
			Boxers.Unbox_t_GuildKickOutTimeSpan(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Wraps an array of t_GuildKickOutTimeSpan rows. The rows keep whatever order they were given;
	/// nothing here sorts them or checks levelUpperBounds for duplicates.
	/// </summary>
	public class t_GuildKickOutTimeSpanTable {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// The table is emptied by replacing data with a new zero-length array, so the rows of
			// the previous array are not touched.
			data = new t_GuildKickOutTimeSpan[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			// The whole array is packed through Box_t_GuildKickOutTimeSpanTable; an empty table
			// still packs, because data is never null unless a caller assigns null.
			return MsgPackEncoder.Encode(Boxers.Box_t_GuildKickOutTimeSpanTable(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_GuildKickOutTimeSpanTable Unpack(byte[] bin) {
			t_GuildKickOutTimeSpanTable result;
			Boxers.Unbox_t_GuildKickOutTimeSpanTable(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public t_GuildKickOutTimeSpan[] data = new t_GuildKickOutTimeSpan[0];
	}

	/// <summary>
	/// Message board story. It holds a story ID, poster ID, posted and deleted times, a message
	/// text, a story index and a flag named isLeaveMember.
	/// </summary>
	public class MessageBoardStoryParam {

		/// <summary>
		/// storyIndex and isLeaveMember start at 0 and false, both here and after clear.
		/// </summary>
		public uint storyIndex = default;

		public bool isLeaveMember = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			storyId = new GuildMessageBoardStoryID();
			posterId = new CharacterUID();
			postedDate = new ServerTime();
			// deletedDate is reset to a newly constructed ServerTime, the same as postedDate. The
			// two times look alike after clear, so this record cannot tell an unset time from any
			// other value.
			deletedDate = new ServerTime();
			message = "";
			storyIndex = default;
			isLeaveMember = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_MessageBoardStoryParam(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static MessageBoardStoryParam Unpack(byte[] bin) {
			MessageBoardStoryParam result;
			Boxers.Unbox_MessageBoardStoryParam(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		/// <summary>
		/// ストーリーID
		/// </summary>
		public GuildMessageBoardStoryID storyId = new GuildMessageBoardStoryID();

		/// <summary>
		/// 発言者ID
		/// </summary>
		public CharacterUID posterId = new CharacterUID();

		/// <summary>
		/// 発言日時
		/// </summary>
		public ServerTime postedDate = new ServerTime();

		/// <summary>
		/// 削除日時
		/// </summary>
		public ServerTime deletedDate = new ServerTime();

		/// <summary>
		/// メッセージ
		/// </summary>
		public string message = "";
	}

	/// <summary>
	/// Synthesis request with one base item UID and an array of material item UIDs. Nothing here
	/// rejects an empty material list, repeated UIDs, or a base UID that also appears among the
	/// materials.
	/// </summary>
	public class GmsvRunSynthesisRequest {

		public ulong baseItemUID = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			baseItemUID = default;
			// materialItemUIDs becomes a new empty array and baseItemUID becomes 0, so a cleared
			// request names no items.
			materialItemUIDs = new ulong[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRunSynthesisRequest(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRunSynthesisRequest Unpack(byte[] bin) {
			GmsvRunSynthesisRequest result;
			Boxers.Unbox_GmsvRunSynthesisRequest(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public ulong[] materialItemUIDs = new ulong[0];
	}

	/// <summary>
	/// Synthesis outcome: a kind, the resulting item data, and unsigned gains for level,
	/// experience, attack, defense and effective slot count.
	/// </summary>
	public class GmsvRunSynthesisResult {

		public RunSynthesisKind synthesisKind = default;
		public uint grewLevel = default;
		public uint addedExperience = default;
		public uint grewAttack = default;
		public uint grewDefense = default;
		public uint becameEffectiveSlotCount = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// clear sets synthesisKind to RunSynthesisKind.NormalSuccess, while the field
			// initializer uses the enum's default. A new instance and a cleared one match only if
			// NormalSuccess is that enum's zero value.
			synthesisKind = RunSynthesisKind.NormalSuccess;
			targetItemData = new t_ItemData();
			// The unsigned gain counters all return to 0. Because they are unsigned, any decrease
			// has to be expressed some other way than by these fields.
			grewLevel = default;
			addedExperience = default;
			grewAttack = default;
			grewDefense = default;
			becameEffectiveSlotCount = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRunSynthesisResult(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRunSynthesisResult Unpack(byte[] bin) {
			GmsvRunSynthesisResult result;
			Boxers.Unbox_GmsvRunSynthesisResult(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public t_ItemData targetItemData = new t_ItemData();
	}

	/// <summary>
	/// Carries no fields; an instance matters only by its type, so clear has nothing to reset.
	/// </summary>
	public class GmsvRunSynthesisRequestIsAborted {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRunSynthesisRequestIsAborted(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRunSynthesisRequestIsAborted Unpack(byte[] bin) {
			GmsvRunSynthesisRequestIsAborted result;
			Boxers.Unbox_GmsvRunSynthesisRequestIsAborted(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Four doubles named r, g, b and a, all starting at 0.0. Nothing here clamps them to any
	/// range, so out-of-range or NaN values pass through Pack unchanged.
	/// </summary>
	public class t_CommonParameterColor {

		public double r = default;
		public double g = default;
		public double b = default;
		public double a = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			r = default;
			g = default;
			b = default;
			a = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_CommonParameterColor(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_CommonParameterColor Unpack(byte[] bin) {
			t_CommonParameterColor result;
			Boxers.Unbox_t_CommonParameterColor(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Three independent parameter arrays of doubles, ints and unsigned IDs. Their lengths need not
	/// match, and each starts empty.
	/// </summary>
	public class t_CommonParameter {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			FloatParameters = new double[0];
			IntParameters = new int[0];
			MulIdParameters = new uint[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_CommonParameter(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_CommonParameter Unpack(byte[] bin) {
			t_CommonParameter result;
			Boxers.Unbox_t_CommonParameter(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public double[] FloatParameters = new double[0];
		public int[] IntParameters = new int[0];
		public uint[] MulIdParameters = new uint[0];
	}

	/// <summary>
	/// Has the same three arrays as t_CommonParameter plus an array of t_CommonParameterColor; the
	/// two classes are separate types, and neither converts to the other here.
	/// </summary>
	public class t_CommonParameterCli {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			FloatParameters = new double[0];
			IntParameters = new int[0];
			MulIdParameters = new uint[0];
			// ColorParameters is replaced with a new empty array; the color objects in the old
			// array are not cleared.
			ColorParameters = new t_CommonParameterColor[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_CommonParameterCli(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static t_CommonParameterCli Unpack(byte[] bin) {
			t_CommonParameterCli result;
			Boxers.Unbox_t_CommonParameterCli(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public double[] FloatParameters = new double[0];
		public int[] IntParameters = new int[0];
		public uint[] MulIdParameters = new uint[0];
		public t_CommonParameterColor[] ColorParameters = new t_CommonParameterColor[0];
	}

	/// <summary>
	/// Holds only static readonly constants, so instances carry no data of their own and clear is
	/// empty.
	/// </summary>
	public class PresentStateKind {

		/// <summary>
		/// Each constant is assigned from a string literal, which the language allows only if
		/// PresentState accepts a string through an implicit conversion.
		/// </summary>
		public static readonly PresentState Arrive = "Arrive";
		public static readonly PresentState Receive = "Receive";
		public static readonly PresentState Delete = "Delete";

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentStateKind(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentStateKind Unpack(byte[] bin) {
			PresentStateKind result;
			Boxers.Unbox_PresentStateKind(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// String-backed present type constants. They are static readonly, not const, so they are
	/// created once when the class is first used, and callers cannot reassign them.
	/// </summary>
	public class PresentKind {

		public static readonly PresentType Equipment = "Equipment";
		public static readonly PresentType Gem = "Gem";
		public static readonly PresentType Ticket = "Ticket";
		public static readonly PresentType Money = "Money";
		public static readonly PresentType Point = "Point";
		public static readonly PresentType TreasureBox = "TreasureBox";
		public static readonly PresentType Expendable = "Expendable";
		public static readonly PresentType PotionHP = "PotionHP";
		public static readonly PresentType PotionMP = "PotionMP";
		public static readonly PresentType GreetingPoint = "GreetingPoint";
		public static readonly PresentType GuildPoint = "GuildPoint";
		public static readonly PresentType SkillPoint = "SkillPoint";
		public static readonly PresentType EquipCost = "EquipCost";
		public static readonly PresentType VLPoint = "VLPoint";
		/// <summary>
		/// Several constants are spelled differently from their member names, such as
		/// "ResurrectTicket", "SilvGachaTicket", "BrnzGachaTicket" and "SerialCodeDist". Code that
		/// matches these values should use the fields, not strings built from the member names.
		/// </summary>
		public static readonly PresentType ResurrectionTicket = "ResurrectTicket";
		public static readonly PresentType GoldGachaTicket = "GoldGachaTicket";
		public static readonly PresentType SilverGachaTicket = "SilvGachaTicket";
		public static readonly PresentType BronzeGachaTicket = "BrnzGachaTicket";
		public static readonly PresentType EventGachaTicket = "EventGachaTicket";
		public static readonly PresentType APPotion = "APPotion";
		public static readonly PresentType RPPotion = "RPPotion";
		public static readonly PresentType SkillReset = "SkillReset";
		public static readonly PresentType ClassChange = "ClassChange";
		public static readonly PresentType Coin = "Coin";
		public static readonly PresentType RaidKey = "RaidKey";
		public static readonly PresentType SerialCodeDistribution = "SerialCodeDist";

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentKind(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentKind Unpack(byte[] bin) {
			PresentKind result;
			Boxers.Unbox_PresentKind(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Three sender type constants backed by strings. As in the other Kind classes, clear and Pack
	/// have no instance data to act on.
	/// </summary>
	public class PresentSenderKind {

		public static readonly PresentSenderType Character = "Character";
		public static readonly PresentSenderType System = "System";
		public static readonly PresentSenderType Admin = "Admin";

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentSenderKind(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentSenderKind Unpack(byte[] bin) {
			PresentSenderKind result;
			Boxers.Unbox_PresentSenderKind(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Present entry with a UID, sender type, sender ID, commodity, title and message.
	/// </summary>
	public class PresentData {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			presentUID = new PresentUID();
			// senderType is reset to a newly constructed PresentSenderType, which is one of the
			// PresentSenderKind constants only if that type's default value happens to equal one.
			senderType = new PresentSenderType();
			senderID = new PresentSenderID();
			commodity = new t_Commodity();
			title = "";
			message = "";
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentData(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentData Unpack(byte[] bin) {
			PresentData result;
			Boxers.Unbox_PresentData(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentUID presentUID = new PresentUID();
		public PresentSenderType senderType = new PresentSenderType();
		public PresentSenderID senderID = new PresentSenderID();
		public t_Commodity commodity = new t_Commodity();
		public string title = "";
		public string message = "";
	}

	/// <summary>
	/// Record that links an account UID, a present type, an unsigned presentItemID and a commodity.
	/// presentItemID starts at 0 and returns to 0 on clear.
	/// </summary>
	public class PresentRecordData {

		public ulong presentItemID = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			accountUID = new AccountUID();
			type = new PresentType();
			presentItemID = default;
			commodity = new t_Commodity();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentRecordData(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentRecordData Unpack(byte[] bin) {
			PresentRecordData result;
			Boxers.Unbox_PresentRecordData(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public AccountUID accountUID = new AccountUID();
		public PresentType type = new PresentType();
		public t_Commodity commodity = new t_Commodity();
	}

	/// <summary>
	/// Sender and text part of a present: sender type, sender ID, title and message, without a UID
	/// or commodity.
	/// </summary>
	public class PresentMessageData {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			type = new PresentSenderType();
			senderID = new PresentSenderID();
			title = "";
			message = "";
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PresentMessageData(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PresentMessageData Unpack(byte[] bin) {
			PresentMessageData result;
			Boxers.Unbox_PresentMessageData(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentSenderType type = new PresentSenderType();
		public PresentSenderID senderID = new PresentSenderID();
		public string title = "";
		public string message = "";
	}

	/// <summary>
	/// Carries a single unsigned page number that starts at 0 and returns to 0 on clear.
	/// </summary>
	public class GmsvRefreshPresentList {

		public uint currentPageNum = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			currentPageNum = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshPresentList(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRefreshPresentList Unpack(byte[] bin) {
			GmsvRefreshPresentList result;
			Boxers.Unbox_GmsvRefreshPresentList(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Reply holding a list of PresentData and an unsigned maxCount. Nothing here ties
	/// dataList.Length to maxCount, so both must be set separately.
	/// </summary>
	public class GmsvReplyUsePresentBox {

		public uint maxCount = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// dataList is reset to an empty array and maxCount to 0 together.
			dataList = new PresentData[0];
			maxCount = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyUsePresentBox(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReplyUsePresentBox Unpack(byte[] bin) {
			GmsvReplyUsePresentBox result;
			Boxers.Unbox_GmsvReplyUsePresentBox(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentData[] dataList = new PresentData[0];
	}

	/// <summary>
	/// Names one present by its UID; clear replaces the UID with a newly constructed one.
	/// </summary>
	public class GmsvRequestReceivePresent {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			presentUID = new PresentUID();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestReceivePresent(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRequestReceivePresent Unpack(byte[] bin) {
			GmsvRequestReceivePresent result;
			Boxers.Unbox_GmsvRequestReceivePresent(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentUID presentUID = new PresentUID();
	}

	/// <summary>
	/// Reply for one present: its UID, type, commodity and a PresentReceiveResult.
	/// </summary>
	public class GmsvReplyReceivePresent {

		public PresentReceiveResult result = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			presentUID = new PresentUID();
			type = new PresentType();
			commodity = new t_Commodity();
			// clear sets result to PresentReceiveResult.Success, while the field initializer uses
			// the enum's default. A new instance and a cleared one match only if Success is that
			// enum's zero value.
			result = PresentReceiveResult.Success;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyReceivePresent(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReplyReceivePresent Unpack(byte[] bin) {
			GmsvReplyReceivePresent result;
			Boxers.Unbox_GmsvReplyReceivePresent(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentUID presentUID = new PresentUID();
		public PresentType type = new PresentType();
		public t_Commodity commodity = new t_Commodity();
	}

	/// <summary>
	/// Carries an array of present UIDs. Duplicates and an empty array are not rejected here.
	/// </summary>
	public class GmsvRequestReceiveFullPresentInPage {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			presentUIDList = new PresentUID[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestReceiveFullPresentInPage(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvRequestReceiveFullPresentInPage Unpack(byte[] bin) {
			GmsvRequestReceiveFullPresentInPage result;
			Boxers.Unbox_GmsvRequestReceiveFullPresentInPage(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentUID[] presentUIDList = new PresentUID[0];
	}

	/// <summary>
	/// Reply that returns three arrays meant to be read side by side by index. The class does not
	/// enforce equal lengths, so readers must check them before indexing one array by another's
	/// length.
	/// </summary>
	public class GmsvReplyReceiveFullPresentInPage {

		/// <summary>
		/// Unlike GmsvReplyReceivePresent, this result is a plain unsigned number, not an enum, and
		/// it starts at 0.
		/// </summary>
		public uint result = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// All three arrays are replaced at once, which keeps a cleared reply consistent at
			// length 0 each.
			presentUIDList = new PresentUID[0];
			commodities = new t_Commodity[0];
			presentTypes = new PresentType[0];
			result = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyReceiveFullPresentInPage(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReplyReceiveFullPresentInPage Unpack(byte[] bin) {
			GmsvReplyReceiveFullPresentInPage result;
			Boxers.Unbox_GmsvReplyReceiveFullPresentInPage(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public PresentUID[] presentUIDList = new PresentUID[0];
		public t_Commodity[] commodities = new t_Commodity[0];
		public PresentType[] presentTypes = new PresentType[0];
	}

	/// <summary>
	/// Carries no fields, so the type alone is the content of the message.
	/// </summary>
	public class GmsvCheckNewPresent {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckNewPresent(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvCheckNewPresent Unpack(byte[] bin) {
			GmsvCheckNewPresent result;
			Boxers.Unbox_GmsvCheckNewPresent(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Reply with a single existence flag that starts false and returns to false on clear.
	/// </summary>
	public class GmsvResultCheckNewPresent {

		public bool existence = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			existence = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvResultCheckNewPresent(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvResultCheckNewPresent Unpack(byte[] bin) {
			GmsvResultCheckNewPresent result;
			Boxers.Unbox_GmsvResultCheckNewPresent(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// String-backed payment item constants, with Unknown among them. The class itself does not map
	/// any other value to Unknown.
	/// </summary>
	public class PaymentItemKind {

		public static readonly PaymentItemType Unknown = "Unknown";
		public static readonly PaymentItemType Test = "Test";
		public static readonly PaymentItemType Stamina = "Stamina";
		public static readonly PaymentItemType RaidPoint = "RaidPoint";
		public static readonly PaymentItemType Gacha = "Gacha";
		public static readonly PaymentItemType Revival = "Revival";
		public static readonly PaymentItemType AutoRevival = "AutoRevival";
		public static readonly PaymentItemType SkillReset = "SkillReset";
		public static readonly PaymentItemType ClassChange = "ClassChange";
		public static readonly PaymentItemType Present = "Present";
		/// <summary>
		/// "Salvage Gem" and "Debug Command" contain a space while their member names do not, so
		/// comparisons must use these fields exactly.
		/// </summary>
		public static readonly PaymentItemType SalvageGem = "Salvage Gem";
		public static readonly PaymentItemType ExpandStorageCapacity = "ExpandStorageCapacity";
		public static readonly PaymentItemType ExpandBagCapacity = "ExpandBagCapacity";
		public static readonly PaymentItemType DebugCommand = "Debug Command";

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_PaymentItemKind(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static PaymentItemKind Unpack(byte[] bin) {
			PaymentItemKind result;
			Boxers.Unbox_PaymentItemKind(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Carries no fields; as with the other field-less classes, Pack still goes through its own box
	/// function.
	/// </summary>
	public class GmsvReferenceVLPointRequest {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReferenceVLPointRequest(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReferenceVLPointRequest Unpack(byte[] bin) {
			GmsvReferenceVLPointRequest result;
			Boxers.Unbox_GmsvReferenceVLPointRequest(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Reply with two VLPoint values, point and gratisPoint, each reset to a newly constructed
	/// VLPoint by clear.
	/// </summary>
	public class GmsvReferenceVLPointReply {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			point = new VLPoint();
			gratisPoint = new VLPoint();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReferenceVLPointReply(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReferenceVLPointReply Unpack(byte[] bin) {
			GmsvReferenceVLPointReply result;
			Boxers.Unbox_GmsvReferenceVLPointReply(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public VLPoint point = new VLPoint();
		public VLPoint gratisPoint = new VLPoint();
	}

	/// <summary>
	/// Field-less failure message; the type, not any content, tells it apart from
	/// GmsvReferenceVLPointReply.
	/// </summary>
	public class GmsvReferenceVLPointFailure {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvReferenceVLPointFailure(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvReferenceVLPointFailure Unpack(byte[] bin) {
			GmsvReferenceVLPointFailure result;
			Boxers.Unbox_GmsvReferenceVLPointFailure(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Nine unsigned counters with upper-case names, all starting at 0.
	/// </summary>
	public class paymentData {

		public uint STAMINA_RECOVERY = default;
		public uint RAID_POINT_RECOVERY = default;
		public uint REVIVAL = default;
		public uint AUTO_REVIVAL = default;
		public uint SKILLRESET = default;
		public uint CLASSCHANGE = default;
		public uint SALVAGE_GEM = default;
		public uint EXPAND_STORAGE_CAPACITY = default;
		public uint EXPAND_BAG_CAPACITY = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// clear resets all nine counters to 0, the same state as a new instance; a counter
			// added later has to be added here as well to keep that match.
			STAMINA_RECOVERY = default;
			RAID_POINT_RECOVERY = default;
			REVIVAL = default;
			AUTO_REVIVAL = default;
			SKILLRESET = default;
			CLASSCHANGE = default;
			SALVAGE_GEM = default;
			EXPAND_STORAGE_CAPACITY = default;
			EXPAND_BAG_CAPACITY = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_paymentData(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static paymentData Unpack(byte[] bin) {
			paymentData result;
			Boxers.Unbox_paymentData(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// String-backed ticket name constants. Revival, APPotion and RPPotion use lower-case values,
	/// while the others keep their member name's casing.
	/// </summary>
	public class TicketKind {

		public static readonly TicketName Revival = "revival";
		public static readonly TicketName APPotion = "appotion";
		public static readonly TicketName RPPotion = "rppotion";
		public static readonly TicketName GoldGacha = "GoldGacha";
		public static readonly TicketName SilverGacha = "SilverGacha";
		public static readonly TicketName BronzeGacha = "BronzeGacha";
		public static readonly TicketName EventGacha = "EventGacha";
		public static readonly TicketName SkillReset = "SkillReset";
		public static readonly TicketName ClassChange = "ClassChange";
		/// <summary>
		/// UnSupported is an ordinary constant like the others; nothing in this class assigns it to
		/// unknown names.
		/// </summary>
		public static readonly TicketName UnSupported = "UnSupported";

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_TicketKind(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static TicketKind Unpack(byte[] bin) {
			TicketKind result;
			Boxers.Unbox_TicketKind(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Pairs a TicketName with a signed int amount. Because amount is signed, negative values are
	/// representable and are not rejected here.
	/// </summary>
	public class TicketData {

		public int amount = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// name is reset to a newly constructed TicketName and amount to 0.
			name = new TicketName();
			amount = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_TicketData(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static TicketData Unpack(byte[] bin) {
			TicketData result;
			Boxers.Unbox_TicketData(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public TicketName name = new TicketName();
	}

	/// <summary>
	/// Wraps a single TicketData. clear assigns a new TicketData instead of clearing the existing
	/// one, so a caller holding the old ticket keeps its values.
	/// </summary>
	public class GmsvNoticeTicket {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			ticket = new TicketData();
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvNoticeTicket(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvNoticeTicket Unpack(byte[] bin) {
			GmsvNoticeTicket result;
			Boxers.Unbox_GmsvNoticeTicket(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public TicketData ticket = new TicketData();
	}

	/// <summary>
	/// Carries an array of TicketData. The same name may appear more than once, since nothing here
	/// merges or checks entries.
	/// </summary>
	public class GmsvSynchronizeTickets {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			tickets = new TicketData[0];
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvSynchronizeTickets(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvSynchronizeTickets Unpack(byte[] bin) {
			GmsvSynchronizeTickets result;
			Boxers.Unbox_GmsvSynchronizeTickets(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
		public TicketData[] tickets = new TicketData[0];
	}

	/// <summary>
	/// Carries one unsigned value, m_RequireStamina, starting at 0 and returning to 0 on clear.
	/// </summary>
	public class GmsvConfirmUseAPPotion {

		public uint m_RequireStamina = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			m_RequireStamina = default;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmUseAPPotion(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvConfirmUseAPPotion Unpack(byte[] bin) {
			GmsvConfirmUseAPPotion result;
			Boxers.Unbox_GmsvConfirmUseAPPotion(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Field-less request; clear is empty, and Pack depends only on
	/// Box_GmsvOpenInvitationCodeWindowRequest.
	/// </summary>
	public class GmsvOpenInvitationCodeWindowRequest {

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvOpenInvitationCodeWindowRequest(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvOpenInvitationCodeWindowRequest Unpack(byte[] bin) {
			GmsvOpenInvitationCodeWindowRequest result;
			Boxers.Unbox_GmsvOpenInvitationCodeWindowRequest(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}

	/// <summary>
	/// Reply holding one e_InvitationCodeOperationResult.
	/// </summary>
	public class GmsvOpenInvitationCodeWindowResult {

		public e_InvitationCodeOperationResult result = default;

		/// <summary>
		/// 管理値を初期化する
		/// </summary>
		public void clear() {
			// clear sets result to e_InvitationCodeOperationResult.Success, while the field
			// initializer uses the enum's default. A new instance and a cleared one match only if
			// Success is that enum's zero value.
			result = e_InvitationCodeOperationResult.Success;
		}

		/// <summary>
		/// msgpackのバイナリに変換する
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_GmsvOpenInvitationCodeWindowResult(this));
		}

		/// <summary>
		/// msgpackのバイナリから作る
		/// </summary>
		public static GmsvOpenInvitationCodeWindowResult Unpack(byte[] bin) {
			GmsvOpenInvitationCodeWindowResult result;
			Boxers.Unbox_GmsvOpenInvitationCodeWindowResult(out result, MsgPackDecoder.Decode(bin));
			return result;
		}
	}
}
