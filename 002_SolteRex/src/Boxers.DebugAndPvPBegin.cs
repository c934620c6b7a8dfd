/*
 * Converts several message records (debug commands, fixed-phrase checks, chase-warp state, server
 * command lists, and PvP contest, start and result data) between typed objects and a positional
 * form: an IDecoded array on input and a boxed object array on output. Each record is stored as an
 * array whose slots hold its fields in a fixed order, so a type's Box and Unbox methods must use
 * the same order, or values land in the wrong members. Unboxing calls o.UnboxArray() once and
 * passes each slot to the field type's own Unbox helper. Boxing builds an object[] by calling the
 * matching Box helpers in the same order. Most records have an overloaded Box/Unbox name, a
 * type-suffixed Box_X/Unbox_X name with the same body, and array forms that apply the element
 * method to each item in turn.
 */
using System.Linq;
namespace SolteRex
{
public static partial class Boxers
{
/// <summary>
/// Decodes a list of GmsvSendDebugCommand. The outer array's length sizes the result, and each
/// entry is decoded by the element method straight into its slot. An empty encoded array yields an
/// empty result array, not null.
/// </summary>
public static void Unbox(out GmsvSendDebugCommand[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvSendDebugCommand[arr.Length];
// Passing out x[i] writes the decoded record directly into the array element, so output order
// matches encoded order and no temporary is needed.
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvSendDebugCommand(out x[i], arr[i]);
}
/// <summary>
/// Reads the only field from slot 0. Extra trailing slots are ignored, but the encoded array must
/// hold at least one entry.
/// </summary>
public static void Unbox_GmsvSendDebugCommand(out GmsvSendDebugCommand x, IDecoded o)
{
x = new GmsvSendDebugCommand();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_MessageBody, arr_[0]);
}
/// <summary>
/// Same body as Unbox(out GmsvSendDebugCommand[] ...). Both array forms delegate to one element
/// method, so a layout change there reaches both.
/// </summary>
public static void Unbox_GmsvSendDebugCommand(out GmsvSendDebugCommand[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvSendDebugCommand[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvSendDebugCommand(out x[i], arr[i]);
}
/// <summary>
/// Boxes as a one-element object array whose slot 0 is the boxed message body, mirroring the index
/// the unboxers read.
/// </summary>
public static object Box(GmsvSendDebugCommand x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
/// <summary>
/// Boxes each element through Box_GmsvSendDebugCommand and collects the results into an object[].
/// Select and ToArray keep input order. A null array makes Select throw ArgumentNullException.
/// </summary>
public static object Box(GmsvSendDebugCommand[] x)
{
return x.Select(y=>Box_GmsvSendDebugCommand(y)).ToArray();
}
/// <summary>
/// Same layout as the overloaded Box for this type. The two bodies must change together to keep the
/// slot order in step with the unboxers.
/// </summary>
public static object Box_GmsvSendDebugCommand(GmsvSendDebugCommand x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
/// <summary>
/// Suffixed array form, identical to Box(GmsvSendDebugCommand[]). It returns an object[] with one
/// boxed record per input element.
/// </summary>
public static object Box_GmsvSendDebugCommand(GmsvSendDebugCommand[] x)
{
return x.Select(y=>Box_GmsvSendDebugCommand(y)).ToArray();
}
/// <summary>
/// The receive-direction debug command uses the same one-slot layout as the send direction: slot 0
/// is the message body string.
/// </summary>
public static void Unbox(out GmsvRecvDebugCommand x, IDecoded o)
{
x = new GmsvRecvDebugCommand();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_MessageBody, arr_[0]);
}
public static void Unbox(out GmsvRecvDebugCommand[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvRecvDebugCommand[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvRecvDebugCommand(out x[i], arr[i]);
}
public static void Unbox_GmsvRecvDebugCommand(out GmsvRecvDebugCommand x, IDecoded o)
{
x = new GmsvRecvDebugCommand();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_MessageBody, arr_[0]);
}
public static void Unbox_GmsvRecvDebugCommand(out GmsvRecvDebugCommand[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvRecvDebugCommand[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvRecvDebugCommand(out x[i], arr[i]);
}
public static object Box(GmsvRecvDebugCommand x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
public static object Box(GmsvRecvDebugCommand[] x)
{
return x.Select(y=>Box_GmsvRecvDebugCommand(y)).ToArray();
}
public static object Box_GmsvRecvDebugCommand(GmsvRecvDebugCommand x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
public static object Box_GmsvRecvDebugCommand(GmsvRecvDebugCommand[] x)
{
return x.Select(y=>Box_GmsvRecvDebugCommand(y)).ToArray();
}
/// <summary>
/// The request carries only the text, in slot 0. The result type below puts a flag in front of the
/// text, so the two layouts differ even though both carry m_MessageBody.
/// </summary>
public static void Unbox(out GmsvCorrectFixedPhraseRequest x, IDecoded o)
{
x = new GmsvCorrectFixedPhraseRequest();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_MessageBody, arr_[0]);
}
public static void Unbox(out GmsvCorrectFixedPhraseRequest[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvCorrectFixedPhraseRequest[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvCorrectFixedPhraseRequest(out x[i], arr[i]);
}
public static void Unbox_GmsvCorrectFixedPhraseRequest(out GmsvCorrectFixedPhraseRequest x, IDecoded o)
{
x = new GmsvCorrectFixedPhraseRequest();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_MessageBody, arr_[0]);
}
public static void Unbox_GmsvCorrectFixedPhraseRequest(out GmsvCorrectFixedPhraseRequest[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvCorrectFixedPhraseRequest[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvCorrectFixedPhraseRequest(out x[i], arr[i]);
}
public static object Box(GmsvCorrectFixedPhraseRequest x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
public static object Box(GmsvCorrectFixedPhraseRequest[] x)
{
return x.Select(y=>Box_GmsvCorrectFixedPhraseRequest(y)).ToArray();
}
public static object Box_GmsvCorrectFixedPhraseRequest(GmsvCorrectFixedPhraseRequest x)
{
return new object[]{
Box_string(x.m_MessageBody),
};
}
public static object Box_GmsvCorrectFixedPhraseRequest(GmsvCorrectFixedPhraseRequest[] x)
{
return x.Select(y=>Box_GmsvCorrectFixedPhraseRequest(y)).ToArray();
}
/// <summary>
/// Two slots: slot 0 holds the flag read into m_isNGWord, and slot 1 holds the message body. For
/// example, an encoded pair of true and "abc" unboxes to m_isNGWord = true and m_MessageBody =
/// "abc".
/// </summary>
public static void Unbox(out GmsvCorrectFixedPhraseResult x, IDecoded o)
{
x = new GmsvCorrectFixedPhraseResult();
var arr_ = o.UnboxArray();
Unbox_bool(out x.m_isNGWord, arr_[0]);
Unbox_string(out x.m_MessageBody, arr_[1]);
}
public static void Unbox(out GmsvCorrectFixedPhraseResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvCorrectFixedPhraseResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvCorrectFixedPhraseResult(out x[i], arr[i]);
}
public static void Unbox_GmsvCorrectFixedPhraseResult(out GmsvCorrectFixedPhraseResult x, IDecoded o)
{
x = new GmsvCorrectFixedPhraseResult();
var arr_ = o.UnboxArray();
Unbox_bool(out x.m_isNGWord, arr_[0]);
Unbox_string(out x.m_MessageBody, arr_[1]);
}
public static void Unbox_GmsvCorrectFixedPhraseResult(out GmsvCorrectFixedPhraseResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvCorrectFixedPhraseResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvCorrectFixedPhraseResult(out x[i], arr[i]);
}
/// <summary>
/// Writes the flag before the text, matching slot indexes 0 and 1 in both unboxers. Reordering
/// these lines without reordering the unboxers would put the text where the flag is read.
/// </summary>
public static object Box(GmsvCorrectFixedPhraseResult x)
{
return new object[]{
Box_bool(x.m_isNGWord),
Box_string(x.m_MessageBody),
};
}
public static object Box(GmsvCorrectFixedPhraseResult[] x)
{
return x.Select(y=>Box_GmsvCorrectFixedPhraseResult(y)).ToArray();
}
public static object Box_GmsvCorrectFixedPhraseResult(GmsvCorrectFixedPhraseResult x)
{
return new object[]{
Box_bool(x.m_isNGWord),
Box_string(x.m_MessageBody),
};
}
public static object Box_GmsvCorrectFixedPhraseResult(GmsvCorrectFixedPhraseResult[] x)
{
return x.Select(y=>Box_GmsvCorrectFixedPhraseResult(y)).ToArray();
}
/// <summary>
/// One slot holding the chase-warp state, converted by the enum helper Unbox_e_ChaseWarpState and
/// boxed back with Box_e_ChaseWarpState.
/// </summary>
public static void Unbox(out GmsvChaseWarpState x, IDecoded o)
{
x = new GmsvChaseWarpState();
var arr_ = o.UnboxArray();
Unbox_e_ChaseWarpState(out x.state, arr_[0]);
}
public static void Unbox(out GmsvChaseWarpState[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvChaseWarpState[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvChaseWarpState(out x[i], arr[i]);
}
public static void Unbox_GmsvChaseWarpState(out GmsvChaseWarpState x, IDecoded o)
{
x = new GmsvChaseWarpState();
var arr_ = o.UnboxArray();
Unbox_e_ChaseWarpState(out x.state, arr_[0]);
}
public static void Unbox_GmsvChaseWarpState(out GmsvChaseWarpState[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvChaseWarpState[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvChaseWarpState(out x[i], arr[i]);
}
public static object Box(GmsvChaseWarpState x)
{
return new object[]{
Box_e_ChaseWarpState(x.state),
};
}
public static object Box(GmsvChaseWarpState[] x)
{
return x.Select(y=>Box_GmsvChaseWarpState(y)).ToArray();
}
public static object Box_GmsvChaseWarpState(GmsvChaseWarpState x)
{
return new object[]{
Box_e_ChaseWarpState(x.state),
};
}
public static object Box_GmsvChaseWarpState(GmsvChaseWarpState[] x)
{
return x.Select(y=>Box_GmsvChaseWarpState(y)).ToArray();
}
/// <summary>
/// This record has no fields. The payload is still read as an array, but no slot is indexed, so
/// even an empty encoded array is accepted.
/// </summary>
public static void Unbox(out GmsvServerCommandListRequest x, IDecoded o)
{
x = new GmsvServerCommandListRequest();
var arr_ = o.UnboxArray();
}
public static void Unbox(out GmsvServerCommandListRequest[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvServerCommandListRequest[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvServerCommandListRequest(out x[i], arr[i]);
}
public static void Unbox_GmsvServerCommandListRequest(out GmsvServerCommandListRequest x, IDecoded o)
{
x = new GmsvServerCommandListRequest();
var arr_ = o.UnboxArray();
}
public static void Unbox_GmsvServerCommandListRequest(out GmsvServerCommandListRequest[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvServerCommandListRequest[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvServerCommandListRequest(out x[i], arr[i]);
}
/// <summary>
/// Boxes to a zero-length object array, which the unboxers above accept because they read no slots.
/// </summary>
public static object Box(GmsvServerCommandListRequest x)
{
return new object[]{
};
}
public static object Box(GmsvServerCommandListRequest[] x)
{
return x.Select(y=>Box_GmsvServerCommandListRequest(y)).ToArray();
}
public static object Box_GmsvServerCommandListRequest(GmsvServerCommandListRequest x)
{
return new object[]{
};
}
public static object Box_GmsvServerCommandListRequest(GmsvServerCommandListRequest[] x)
{
return x.Select(y=>Box_GmsvServerCommandListRequest(y)).ToArray();
}
/// <summary>
/// Slot 0 is a command name. A list of commands travels as an array of these one-slot records
/// through the array overloads.
/// </summary>
public static void Unbox(out GmsvServerCommandListResult x, IDecoded o)
{
x = new GmsvServerCommandListResult();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_CommandName, arr_[0]);
}
public static void Unbox(out GmsvServerCommandListResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvServerCommandListResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvServerCommandListResult(out x[i], arr[i]);
}
public static void Unbox_GmsvServerCommandListResult(out GmsvServerCommandListResult x, IDecoded o)
{
x = new GmsvServerCommandListResult();
var arr_ = o.UnboxArray();
Unbox_string(out x.m_CommandName, arr_[0]);
}
public static void Unbox_GmsvServerCommandListResult(out GmsvServerCommandListResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvServerCommandListResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvServerCommandListResult(out x[i], arr[i]);
}
public static object Box(GmsvServerCommandListResult x)
{
return new object[]{
Box_string(x.m_CommandName),
};
}
public static object Box(GmsvServerCommandListResult[] x)
{
return x.Select(y=>Box_GmsvServerCommandListResult(y)).ToArray();
}
public static object Box_GmsvServerCommandListResult(GmsvServerCommandListResult x)
{
return new object[]{
Box_string(x.m_CommandName),
};
}
public static object Box_GmsvServerCommandListResult(GmsvServerCommandListResult[] x)
{
return x.Select(y=>Box_GmsvServerCommandListResult(y)).ToArray();
}
/// <summary>
/// Nine slots in fixed order: character id, group, kill and death counts as unsigned values, then
/// total damage, received damage, assist, suppression and boss damage as signed values. The encoded
/// array needs at least nine entries, since slot 8 is the last one read.
/// </summary>
public static void Unbox(out GmsvPvPConclusionMember x, IDecoded o)
{
x = new GmsvPvPConclusionMember();
var arr_ = o.UnboxArray();
Unbox_CharacterUID(out x.m_cuid, arr_[0]);
Unbox_e_CharGroup(out x.m_group, arr_[1]);
Unbox_uint(out x.m_countOfKill, arr_[2]);
Unbox_uint(out x.m_countOfDie, arr_[3]);
Unbox_int(out x.m_totalDamage, arr_[4]);
Unbox_int(out x.m_receivedDamage, arr_[5]);
Unbox_int(out x.m_assist, arr_[6]);
Unbox_int(out x.m_suppression, arr_[7]);
Unbox_int(out x.m_bossTotalDamage, arr_[8]);
}
public static void Unbox(out GmsvPvPConclusionMember[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPConclusionMember[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPConclusionMember(out x[i], arr[i]);
}
public static void Unbox_GmsvPvPConclusionMember(out GmsvPvPConclusionMember x, IDecoded o)
{
x = new GmsvPvPConclusionMember();
var arr_ = o.UnboxArray();
Unbox_CharacterUID(out x.m_cuid, arr_[0]);
Unbox_e_CharGroup(out x.m_group, arr_[1]);
Unbox_uint(out x.m_countOfKill, arr_[2]);
Unbox_uint(out x.m_countOfDie, arr_[3]);
Unbox_int(out x.m_totalDamage, arr_[4]);
Unbox_int(out x.m_receivedDamage, arr_[5]);
Unbox_int(out x.m_assist, arr_[6]);
Unbox_int(out x.m_suppression, arr_[7]);
Unbox_int(out x.m_bossTotalDamage, arr_[8]);
}
public static void Unbox_GmsvPvPConclusionMember(out GmsvPvPConclusionMember[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPConclusionMember[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPConclusionMember(out x[i], arr[i]);
}
/// <summary>
/// Emits the nine fields in the order the unboxers read them. Adding a stat means appending it
/// here, in Box_GmsvPvPConclusionMember, and in both unboxers at index 9.
/// </summary>
public static object Box(GmsvPvPConclusionMember x)
{
return new object[]{
Box_CharacterUID(x.m_cuid),
Box_e_CharGroup(x.m_group),
Box_uint(x.m_countOfKill),
Box_uint(x.m_countOfDie),
Box_int(x.m_totalDamage),
Box_int(x.m_receivedDamage),
Box_int(x.m_assist),
Box_int(x.m_suppression),
Box_int(x.m_bossTotalDamage),
};
}
public static object Box(GmsvPvPConclusionMember[] x)
{
return x.Select(y=>Box_GmsvPvPConclusionMember(y)).ToArray();
}
public static object Box_GmsvPvPConclusionMember(GmsvPvPConclusionMember x)
{
return new object[]{
Box_CharacterUID(x.m_cuid),
Box_e_CharGroup(x.m_group),
Box_uint(x.m_countOfKill),
Box_uint(x.m_countOfDie),
Box_int(x.m_totalDamage),
Box_int(x.m_receivedDamage),
Box_int(x.m_assist),
Box_int(x.m_suppression),
Box_int(x.m_bossTotalDamage),
};
}
public static object Box_GmsvPvPConclusionMember(GmsvPvPConclusionMember[] x)
{
return x.Select(y=>Box_GmsvPvPConclusionMember(y)).ToArray();
}
/// <summary>
/// Five slots: contest id, schedule id and map id, then the begin and end times, both converted
/// with the ServerTime helpers.
/// </summary>
public static void Unbox(out GmsvPvPContestData x, IDecoded o)
{
x = new GmsvPvPContestData();
var arr_ = o.UnboxArray();
Unbox_PvPContestUID(out x.contestUID, arr_[0]);
Unbox_PvPScheduleId(out x.scheduleID, arr_[1]);
Unbox_MapId(out x.mapID, arr_[2]);
// Begin is slot 3 and end is slot 4. Changing these indexes in only one of the methods would swap
// the two times without any error.
Unbox_ServerTime(out x.beginDateTime, arr_[3]);
Unbox_ServerTime(out x.endDateTime, arr_[4]);
}
public static void Unbox(out GmsvPvPContestData[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPContestData[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPContestData(out x[i], arr[i]);
}
public static void Unbox_GmsvPvPContestData(out GmsvPvPContestData x, IDecoded o)
{
x = new GmsvPvPContestData();
var arr_ = o.UnboxArray();
Unbox_PvPContestUID(out x.contestUID, arr_[0]);
Unbox_PvPScheduleId(out x.scheduleID, arr_[1]);
Unbox_MapId(out x.mapID, arr_[2]);
Unbox_ServerTime(out x.beginDateTime, arr_[3]);
Unbox_ServerTime(out x.endDateTime, arr_[4]);
}
public static void Unbox_GmsvPvPContestData(out GmsvPvPContestData[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPContestData[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPContestData(out x[i], arr[i]);
}
public static object Box(GmsvPvPContestData x)
{
return new object[]{
Box_PvPContestUID(x.contestUID),
Box_PvPScheduleId(x.scheduleID),
Box_MapId(x.mapID),
Box_ServerTime(x.beginDateTime),
Box_ServerTime(x.endDateTime),
};
}
public static object Box(GmsvPvPContestData[] x)
{
return x.Select(y=>Box_GmsvPvPContestData(y)).ToArray();
}
public static object Box_GmsvPvPContestData(GmsvPvPContestData x)
{
return new object[]{
Box_PvPContestUID(x.contestUID),
Box_PvPScheduleId(x.scheduleID),
Box_MapId(x.mapID),
Box_ServerTime(x.beginDateTime),
Box_ServerTime(x.endDateTime),
};
}
public static object Box_GmsvPvPContestData(GmsvPvPContestData[] x)
{
return x.Select(y=>Box_GmsvPvPContestData(y)).ToArray();
}
/// <summary>
/// Two unsigned totals: team A in slot 0 and team B in slot 1. Boxing a result with team_A_bp = 3
/// and team_B_bp = 5 yields the boxed 3 first and the boxed 5 second, and unboxing that array
/// restores the same pairing.
/// </summary>
public static void Unbox(out PvpBPResult x, IDecoded o)
{
x = new PvpBPResult();
var arr_ = o.UnboxArray();
Unbox_uint(out x.team_A_bp, arr_[0]);
Unbox_uint(out x.team_B_bp, arr_[1]);
}
public static void Unbox(out PvpBPResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new PvpBPResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_PvpBPResult(out x[i], arr[i]);
}
public static void Unbox_PvpBPResult(out PvpBPResult x, IDecoded o)
{
x = new PvpBPResult();
var arr_ = o.UnboxArray();
Unbox_uint(out x.team_A_bp, arr_[0]);
Unbox_uint(out x.team_B_bp, arr_[1]);
}
public static void Unbox_PvpBPResult(out PvpBPResult[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new PvpBPResult[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_PvpBPResult(out x[i], arr[i]);
}
public static object Box(PvpBPResult x)
{
return new object[]{
Box_uint(x.team_A_bp),
Box_uint(x.team_B_bp),
};
}
public static object Box(PvpBPResult[] x)
{
return x.Select(y=>Box_PvpBPResult(y)).ToArray();
}
public static object Box_PvpBPResult(PvpBPResult x)
{
return new object[]{
Box_uint(x.team_A_bp),
Box_uint(x.team_B_bp),
};
}
public static object Box_PvpBPResult(PvpBPResult[] x)
{
return x.Select(y=>Box_PvpBPResult(y)).ToArray();
}
/// <summary>
/// Four slots: the begin and end floor times, then the character group and the matching kind, each
/// handled by its own helper.
/// </summary>
public static void Unbox(out GmsvPvPBeginGame x, IDecoded o)
{
x = new GmsvPvPBeginGame();
var arr_ = o.UnboxArray();
Unbox_FloorTime(out x.m_beginTime, arr_[0]);
Unbox_FloorTime(out x.m_endTime, arr_[1]);
Unbox_e_CharGroup(out x.m_group, arr_[2]);
Unbox_PvPMatchingKind(out x.m_matchingKind, arr_[3]);
}
public static void Unbox(out GmsvPvPBeginGame[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPBeginGame[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPBeginGame(out x[i], arr[i]);
}
public static void Unbox_GmsvPvPBeginGame(out GmsvPvPBeginGame x, IDecoded o)
{
x = new GmsvPvPBeginGame();
var arr_ = o.UnboxArray();
Unbox_FloorTime(out x.m_beginTime, arr_[0]);
Unbox_FloorTime(out x.m_endTime, arr_[1]);
Unbox_e_CharGroup(out x.m_group, arr_[2]);
Unbox_PvPMatchingKind(out x.m_matchingKind, arr_[3]);
}
public static void Unbox_GmsvPvPBeginGame(out GmsvPvPBeginGame[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPBeginGame[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPBeginGame(out x[i], arr[i]);
}
public static object Box(GmsvPvPBeginGame x)
{
return new object[]{
Box_FloorTime(x.m_beginTime),
Box_FloorTime(x.m_endTime),
Box_e_CharGroup(x.m_group),
Box_PvPMatchingKind(x.m_matchingKind),
};
}
public static object Box(GmsvPvPBeginGame[] x)
{
return x.Select(y=>Box_GmsvPvPBeginGame(y)).ToArray();
}
public static object Box_GmsvPvPBeginGame(GmsvPvPBeginGame x)
{
return new object[]{
Box_FloorTime(x.m_beginTime),
Box_FloorTime(x.m_endTime),
Box_e_CharGroup(x.m_group),
Box_PvPMatchingKind(x.m_matchingKind),
};
}
public static object Box_GmsvPvPBeginGame(GmsvPvPBeginGame[] x)
{
return x.Select(y=>Box_GmsvPvPBeginGame(y)).ToArray();
}
/// <summary>
/// Eight slots, several of them nested records. Slot 4 goes through the PvpBPResult unboxer, slot 6
/// through the conclusion-member unboxer, and slots 3, 5 and 7 through their own type helpers. An
/// out argument must match the parameter type exactly, so each field's declared type picks which
/// overload of a suffixed helper is called.
/// </summary>
public static void Unbox(out GmsvPvPConclusion x, IDecoded o)
{
x = new GmsvPvPConclusion();
var arr_ = o.UnboxArray();
Unbox_bool(out x.m_isWatcher, arr_[0]);
Unbox_e_PvPResult(out x.m_result, arr_[1]);
Unbox_uint(out x.m_rewardMoney, arr_[2]);
Unbox_GuildPoint(out x.m_guildPoint, arr_[3]);
Unbox_PvpBPResult(out x.m_bpResult, arr_[4]);
Unbox_t_Commodity(out x.m_rewardCommodity, arr_[5]);
// Whether this decodes one member or a list depends on the declared type of m_members, because the
// single and array overloads share this name.
Unbox_GmsvPvPConclusionMember(out x.m_members, arr_[6]);
Unbox_ChangeRankNotification(out x.notification, arr_[7]);
}
public static void Unbox(out GmsvPvPConclusion[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPConclusion[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPConclusion(out x[i], arr[i]);
}
/// <summary>
/// Same slot layout as Unbox(out GmsvPvPConclusion ...). The indexes of both methods must stay in
/// step.
/// </summary>
public static void Unbox_GmsvPvPConclusion(out GmsvPvPConclusion x, IDecoded o)
{
x = new GmsvPvPConclusion();
var arr_ = o.UnboxArray();
Unbox_bool(out x.m_isWatcher, arr_[0]);
Unbox_e_PvPResult(out x.m_result, arr_[1]);
Unbox_uint(out x.m_rewardMoney, arr_[2]);
Unbox_GuildPoint(out x.m_guildPoint, arr_[3]);
Unbox_PvpBPResult(out x.m_bpResult, arr_[4]);
Unbox_t_Commodity(out x.m_rewardCommodity, arr_[5]);
Unbox_GmsvPvPConclusionMember(out x.m_members, arr_[6]);
Unbox_ChangeRankNotification(out x.notification, arr_[7]);
}
/// <summary>
/// Decodes a list of conclusions, with each element going through the full eight-slot decode above.
/// </summary>
public static void Unbox_GmsvPvPConclusion(out GmsvPvPConclusion[] x, IDecoded o)
{
var arr = o.UnboxArray();
x = new GmsvPvPConclusion[arr.Length];
for (int i=0; i<arr.Length; ++i)
	Unbox_GmsvPvPConclusion(out x[i], arr[i]);
}
}
}
