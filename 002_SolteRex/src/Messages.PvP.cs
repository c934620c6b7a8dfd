// PvP messages. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.Friends.cs, Boxers.AnnouncementAndSubEquip.cs, Boxers.DebugAndPvPBegin.cs, Boxers.PvPMatch.cs, Boxers.PvPWatchAndAnarchy.cs).
namespace SolteRex
{
	public class GmsvEnterToPvPLobby
	{
		/// <summary>
		/// Both fields are objects created by initializers and created again by clear, so a new or
		/// cleared message holds default instances, never null.
		/// </summary>
		public PvPContestUID contestUID = new PvPContestUID();
		public MapId mapID = new MapId();

		public void clear() { contestUID = new PvPContestUID(); mapID = new MapId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvEnterToPvPLobby(this)); }
		public static GmsvEnterToPvPLobby Unpack(byte[] bin) { GmsvEnterToPvPLobby self; Boxers.Unbox_GmsvEnterToPvPLobby(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFailToEnterToPvPLobby
	{
		public ReasonFailedToEnterToPvPLobby reason;

		/// <summary>
		/// Reset through a zero cast, so a cleared message carries the enum's zero value whether or
		/// not ReasonFailedToEnterToPvPLobby names a member for it.
		/// </summary>
		public void clear() { reason = (ReasonFailedToEnterToPvPLobby)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFailToEnterToPvPLobby(this)); }
		public static GmsvFailToEnterToPvPLobby Unpack(byte[] bin) { GmsvFailToEnterToPvPLobby self; Boxers.Unbox_GmsvFailToEnterToPvPLobby(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPBeginGame
	{
		/// <summary>
		/// The begin and end times use FloorTime, while GmsvPvPMatchTimeNotifyForPartyLobby holds
		/// its finish time as ServerTime, so code that moves times between these messages deals
		/// with two different types.
		/// </summary>
		public FloorTime m_beginTime = new FloorTime();
		public FloorTime m_endTime = new FloorTime();
		public e_CharGroup m_group;
		public PvPMatchingKind m_matchingKind;

		/// <summary>
		/// Resets all four fields: the two times become new FloorTime objects, and the group and
		/// matching kind become the zero values of their enums.
		/// </summary>
		public void clear() { m_beginTime = new FloorTime(); m_endTime = new FloorTime(); m_group = (e_CharGroup)0; m_matchingKind = (PvPMatchingKind)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPBeginGame(this)); }
		public static GmsvPvPBeginGame Unpack(byte[] bin) { GmsvPvPBeginGame self; Boxers.Unbox_GmsvPvPBeginGame(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPConclusion
	{
		public bool m_isWatcher;
		public e_PvPResult m_result;
		/// <summary>
		/// Declared unsigned, so the reward amount cannot hold a negative value.
		/// </summary>
		public uint m_rewardMoney;
		public GuildPoint m_guildPoint = new GuildPoint();
		public PvpBPResult m_bpResult = new PvpBPResult();
		/// <summary>
		/// The three arrays start empty, not null, so code can loop over them at once and do
		/// nothing when the server sends no entries.
		/// </summary>
		public t_Commodity[] m_rewardCommodity = new t_Commodity[0];
		public GmsvPvPConclusionMember[] m_members = new GmsvPvPConclusionMember[0];
		public ChangeRankNotification[] notification = new ChangeRankNotification[0];

		/// <summary>
		/// Resets all eight fields. The bool becomes false, the money 0, the two objects are
		/// created again, and the three arrays are replaced by new empty arrays.
		/// </summary>
		public void clear() { m_isWatcher = false; m_result = (e_PvPResult)0; m_rewardMoney = 0; m_guildPoint = new GuildPoint(); m_bpResult = new PvpBPResult(); m_rewardCommodity = new t_Commodity[0]; m_members = new GmsvPvPConclusionMember[0]; notification = new ChangeRankNotification[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPConclusion(this)); }
		public static GmsvPvPConclusion Unpack(byte[] bin) { GmsvPvPConclusion self; Boxers.Unbox_GmsvPvPConclusion(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPFloorInSession
	{
		/// <summary>
		/// An empty array by default. A message with no floors packs and unpacks as a list of zero
		/// length.
		/// </summary>
		public WatchingPvPFloorData[] floors = new WatchingPvPFloorData[0];

		public void clear() { floors = new WatchingPvPFloorData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPFloorInSession(this)); }
		public static GmsvPvPFloorInSession Unpack(byte[] bin) { GmsvPvPFloorInSession self; Boxers.Unbox_GmsvPvPFloorInSession(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPMatchTimeNotifyForPartyLobby
	{
		/// <summary>
		/// The only FloorTime-free time in this file: a ServerTime created by the initializer and
		/// again by clear.
		/// </summary>
		public ServerTime matchFinishTime = new ServerTime();

		public void clear() { matchFinishTime = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPMatchTimeNotifyForPartyLobby(this)); }
		public static GmsvPvPMatchTimeNotifyForPartyLobby Unpack(byte[] bin) { GmsvPvPMatchTimeNotifyForPartyLobby self; Boxers.Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPMatchingCancel
	{
		public e_PvPMatchCancelKind m_kind;

		public void clear() { m_kind = (e_PvPMatchCancelKind)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPMatchingCancel(this)); }
		public static GmsvPvPMatchingCancel Unpack(byte[] bin) { GmsvPvPMatchingCancel self; Boxers.Unbox_GmsvPvPMatchingCancel(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPMatchingStart
	{
		/// <summary>
		/// Holds only the finish time of matching. clear replaces it with a new default FloorTime.
		/// </summary>
		public FloorTime m_matchingFinishTime = new FloorTime();

		public void clear() { m_matchingFinishTime = new FloorTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPMatchingStart(this)); }
		public static GmsvPvPMatchingStart Unpack(byte[] bin) { GmsvPvPMatchingStart self; Boxers.Unbox_GmsvPvPMatchingStart(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPOpenRevivalWindow
	{
		public FloorTime m_revivalTime = new FloorTime();
		/// <summary>
		/// m_revivalBP is a uint and m_bpNow an int. When C# compares them it widens both to long,
		/// so an m_bpNow of -1 tests as less than an m_revivalBP of 0.
		/// </summary>
		public uint m_revivalBP;
		public int m_bpNow;
		/// <summary>
		/// Two separate VLPoint objects, each created new by the initializer and by clear, so
		/// changing one never changes the other.
		/// </summary>
		public VLPoint m_nowVLPoint = new VLPoint();
		public VLPoint m_useVLPoint = new VLPoint();
		public bool m_existTicket;

		/// <summary>
		/// Resets all six fields. The ticket flag goes back to false and the numeric BP fields to
		/// 0.
		/// </summary>
		public void clear() { m_revivalTime = new FloorTime(); m_revivalBP = 0; m_bpNow = 0; m_nowVLPoint = new VLPoint(); m_useVLPoint = new VLPoint(); m_existTicket = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPOpenRevivalWindow(this)); }
		public static GmsvPvPOpenRevivalWindow Unpack(byte[] bin) { GmsvPvPOpenRevivalWindow self; Boxers.Unbox_GmsvPvPOpenRevivalWindow(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPResponseRevival
	{
		/// <summary>
		/// Pairs a character id with an error code. clear sets error to the zero value of
		/// e_RevivalError and creates a new CharacterUID.
		/// </summary>
		public CharacterUID cuid = new CharacterUID();
		public e_RevivalError error;

		public void clear() { cuid = new CharacterUID(); error = (e_RevivalError)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPResponseRevival(this)); }
		public static GmsvPvPResponseRevival Unpack(byte[] bin) { GmsvPvPResponseRevival self; Boxers.Unbox_GmsvPvPResponseRevival(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPRevivalRequest
	{
		/// <summary>
		/// Single enum field, set to its zero value by clear.
		/// </summary>
		public e_RevivalKind m_eRevivalKind;

		public void clear() { m_eRevivalKind = (e_RevivalKind)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPRevivalRequest(this)); }
		public static GmsvPvPRevivalRequest Unpack(byte[] bin) { GmsvPvPRevivalRequest self; Boxers.Unbox_GmsvPvPRevivalRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPSchedule
	{
		/// <summary>
		/// A list of contest records. It starts empty, and clear replaces it with a new empty
		/// array.
		/// </summary>
		public GmsvPvPContestData[] contests = new GmsvPvPContestData[0];

		public void clear() { contests = new GmsvPvPContestData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPSchedule(this)); }
		public static GmsvPvPSchedule Unpack(byte[] bin) { GmsvPvPSchedule self; Boxers.Unbox_GmsvPvPSchedule(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPScheduleRequest
	{
		/// <summary>
		/// No fields, so clear has nothing to reset. Pack still goes through its Boxers function,
		/// and the bytes hold whatever that function emits for an empty message.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPScheduleRequest(this)); }
		public static GmsvPvPScheduleRequest Unpack(byte[] bin) { GmsvPvPScheduleRequest self; Boxers.Unbox_GmsvPvPScheduleRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPUpdateInfo
	{
		/// <summary>
		/// Two separate arrays. Each starts empty, and clear replaces both with new empty arrays.
		/// </summary>
		public uint[] m_bp = new uint[0];
		public e_CharGroup[] m_switchGroup = new e_CharGroup[0];

		public void clear() { m_bp = new uint[0]; m_switchGroup = new e_CharGroup[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPUpdateInfo(this)); }
		public static GmsvPvPUpdateInfo Unpack(byte[] bin) { GmsvPvPUpdateInfo self; Boxers.Unbox_GmsvPvPUpdateInfo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPWatchResult
	{
		/// <summary>
		/// The result enum is set to its zero value by clear.
		/// </summary>
		public e_PvPWatchResult result;

		public void clear() { result = (e_PvPWatchResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPWatchResult(this)); }
		public static GmsvPvPWatchResult Unpack(byte[] bin) { GmsvPvPWatchResult self; Boxers.Unbox_GmsvPvPWatchResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvPvPWatchWarpFailure
	{
		/// <summary>
		/// Uses its own enum type, e_PvPWatchWarpFailure, not the e_PvPWatchResult of
		/// GmsvPvPWatchResult.
		/// </summary>
		public e_PvPWatchWarpFailure result;

		public void clear() { result = (e_PvPWatchWarpFailure)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPWatchWarpFailure(this)); }
		public static GmsvPvPWatchWarpFailure Unpack(byte[] bin) { GmsvPvPWatchWarpFailure self; Boxers.Unbox_GmsvPvPWatchWarpFailure(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestPvPFloorInSession
	{
		/// <summary>
		/// Request with no fields. Like the other empty requests, its payload is only what
		/// Box_GmsvRequestPvPFloorInSession produces.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPvPFloorInSession(this)); }
		public static GmsvRequestPvPFloorInSession Unpack(byte[] bin) { GmsvRequestPvPFloorInSession self; Boxers.Unbox_GmsvRequestPvPFloorInSession(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
