/*
 * Converts the appearance, disappearance, movement and skill-use message types to and from a
 * positional form, where each value becomes an object array whose slots follow the type's field
 * order. Box builds that array one element per field through the per-field Box_ helpers, and Unbox
 * reads an IDecoded with UnboxArray and assigns each field from a fixed index, so a type's Box and
 * Unbox must keep the same order. Composite types recurse: a wrapper's single slot holds the
 * nested type's own array. Array forms map each element through the single-value routine, and most
 * routines come as an overloaded Unbox/Box plus a type-named twin with the same body.
 */
using System.Linq;
namespace SolteRex {
public static partial class Boxers {
/// <summary>
/// Builds an object[] holding one boxed t_PlayerAppear array per input element, in input order. An
/// empty input gives an empty array, and a null input makes Select throw ArgumentNullException.
/// </summary>
public static object Box(t_PlayerAppear[] x) {return x.Select(y=>Box_t_PlayerAppear(y)).ToArray();}
/// <summary>
/// Boxes the eleven sub-records of a player appearance into slots 0 to 10, from the common
/// appearance data through the dressing data; any decoder for this shape has to read those slots in
/// this order.
/// </summary>
public static object Box_t_PlayerAppear(t_PlayerAppear x){return 
new object[]{
Box_t_AppearCommon(x.m_common),
Box_GmsvBasicCharStatusChanged(x.m_basicStatus),
Box_GmsvVolatileCharStatusChanged(x.m_volatileStatus),
Box_GmsvPlayerStatusChanged(x.m_playerStatus),
Box_GmsvPlayerStyleChanged(x.m_style),
Box_GmsvPlayerMainEquipmentsChanged(x.m_equipments),
Box_t_PlayerShowingEquipment(x.m_showingEquipments),
Box_GmsvPlayerOnlineStateChanged(x.m_onlineState),
Box_GmsvSyncSubEquipments(x.m_subEquipments),
Box_GmsvUnlockedSlotList(x.m_unlockedSlotList),
Box_GmsvSyncDressingData(x.m_dressingData),
};}
/// <summary>
/// Same result as the overloaded Box(t_PlayerAppear[]), under a type-specific name for callers that
/// want the element type written out.
/// </summary>
public static object Box_t_PlayerAppear(t_PlayerAppear[] x) {return x.Select(y=>Box_t_PlayerAppear(y)).ToArray();}
/// <summary>
/// Fills an NPC appearance from four slots: common data, basic status, volatile status and NPC
/// status. It mirrors the order used by Box(t_NpcAppear).
/// </summary>
public static void Unbox(out t_NpcAppear x, IDecoded o) { x = new t_NpcAppear();
// The decoded node must be an array of at least four elements. A shorter one throws
// IndexOutOfRangeException partway through, and extra elements are ignored.
IDecoded[] io = o.UnboxArray();
// Each sub-record decoder gets its own element and unwraps it with UnboxArray again, so nesting in
// the decoded data follows the nesting of the records.
Unbox_t_AppearCommon(out x.m_common, io[0]);
Unbox_GmsvBasicCharStatusChanged(out x.m_basicStatus, io[1]);
Unbox_GmsvVolatileCharStatusChanged(out x.m_volatileStatus, io[2]);
Unbox_GmsvNpcStatusChanged(out x.m_npcStatus, io[3]);
}
/// <summary>
/// Decodes a list of NPC appearances. The result has exactly as many elements as the decoded array,
/// and zero elements gives an empty array, not null.
/// </summary>
public static void Unbox(out t_NpcAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
// Allocated before the loop so each slot can be passed as an out argument and written in place.
x = new t_NpcAppear [io.Length];
// Element i comes only from decoded element i, so input order is kept.
for (int i = 0; i < io.Length; i++) { Unbox_t_NpcAppear(out x[i], io[i]);}}
/// <summary>
/// Body matches Unbox(out t_NpcAppear, ...), so changing one field's index means changing both
/// routines and both NPC Box routines.
/// </summary>
public static void Unbox_t_NpcAppear(out t_NpcAppear x, IDecoded o) { x = new t_NpcAppear();
IDecoded[] io = o.UnboxArray();
Unbox_t_AppearCommon(out x.m_common, io[0]);
Unbox_GmsvBasicCharStatusChanged(out x.m_basicStatus, io[1]);
Unbox_GmsvVolatileCharStatusChanged(out x.m_volatileStatus, io[2]);
Unbox_GmsvNpcStatusChanged(out x.m_npcStatus, io[3]);
}
/// <summary>
/// Type-named twin of the array Unbox above, calling the same per-element decoder.
/// </summary>
public static void Unbox_t_NpcAppear(out t_NpcAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new t_NpcAppear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_t_NpcAppear(out x[i], io[i]);}}
/// <summary>
/// Writes the four NPC sub-records in the same slot order that Unbox_t_NpcAppear reads them:
/// common, basic, volatile, NPC status.
/// </summary>
public static object Box(t_NpcAppear x) {return  new object[]  {Box_t_AppearCommon(x.m_common),Box_GmsvBasicCharStatusChanged(x.m_basicStatus),Box_GmsvVolatileCharStatusChanged(x.m_volatileStatus),Box_GmsvNpcStatusChanged(x.m_npcStatus), };}
/// <summary>
/// Each element goes through Box_t_NpcAppear, so the result is an object[] of four-slot arrays.
/// </summary>
public static object Box(t_NpcAppear[] x) {return x.Select(y=>Box_t_NpcAppear(y)).ToArray();}
public static object Box_t_NpcAppear(t_NpcAppear x) {return  new object[]  {Box_t_AppearCommon(x.m_common),Box_GmsvBasicCharStatusChanged(x.m_basicStatus),Box_GmsvVolatileCharStatusChanged(x.m_volatileStatus),Box_GmsvNpcStatusChanged(x.m_npcStatus), };}
public static object Box_t_NpcAppear(t_NpcAppear[] x) {return x.Select(y=>Box_t_NpcAppear(y)).ToArray();}
/// <summary>
/// A player-appear message has one slot, and that slot holds the full appearance array. The decoded
/// shape is an array containing an array, not a flat list of the eleven sub-records.
/// </summary>
public static void Unbox(out GmsvPlayerAppear x, IDecoded o) { x = new GmsvPlayerAppear();
IDecoded[] io = o.UnboxArray();
// Only io[0] is read; further elements in the message array are ignored.
Unbox_t_PlayerAppear(out x.m_aPlayerAppear, io[0]);
}
public static void Unbox(out GmsvPlayerAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvPlayerAppear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvPlayerAppear(out x[i], io[i]);}}
public static void Unbox_GmsvPlayerAppear(out GmsvPlayerAppear x, IDecoded o) { x = new GmsvPlayerAppear();
IDecoded[] io = o.UnboxArray();
Unbox_t_PlayerAppear(out x.m_aPlayerAppear, io[0]);
}
public static void Unbox_GmsvPlayerAppear(out GmsvPlayerAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvPlayerAppear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvPlayerAppear(out x[i], io[i]);}}
/// <summary>
/// Wraps the boxed appearance in a one-element array, keeping the extra nesting level that
/// Unbox(out GmsvPlayerAppear, ...) expects at io[0].
/// </summary>
public static object Box(GmsvPlayerAppear x) {return  new object[]  {Box_t_PlayerAppear(x.m_aPlayerAppear), };}
public static object Box(GmsvPlayerAppear[] x) {return x.Select(y=>Box_GmsvPlayerAppear(y)).ToArray();}
public static object Box_GmsvPlayerAppear(GmsvPlayerAppear x) {return  new object[]  {Box_t_PlayerAppear(x.m_aPlayerAppear), };}
public static object Box_GmsvPlayerAppear(GmsvPlayerAppear[] x) {return x.Select(y=>Box_GmsvPlayerAppear(y)).ToArray();}
/// <summary>
/// Same single-slot wrapper layout as the player message, with the NPC appearance as the nested
/// array.
/// </summary>
public static void Unbox(out GmsvNpcAppear x, IDecoded o) { x = new GmsvNpcAppear();
IDecoded[] io = o.UnboxArray();
Unbox_t_NpcAppear(out x.m_aNpcAppear, io[0]);
}
public static void Unbox(out GmsvNpcAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvNpcAppear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvNpcAppear(out x[i], io[i]);}}
public static void Unbox_GmsvNpcAppear(out GmsvNpcAppear x, IDecoded o) { x = new GmsvNpcAppear();
IDecoded[] io = o.UnboxArray();
Unbox_t_NpcAppear(out x.m_aNpcAppear, io[0]);
}
public static void Unbox_GmsvNpcAppear(out GmsvNpcAppear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvNpcAppear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvNpcAppear(out x[i], io[i]);}}
/// <summary>
/// For example, one NPC message boxes to [[common, basic, volatile, npcStatus]], and a list of two
/// messages gives an outer array holding two of those.
/// </summary>
public static object Box(GmsvNpcAppear x) {return  new object[]  {Box_t_NpcAppear(x.m_aNpcAppear), };}
public static object Box(GmsvNpcAppear[] x) {return x.Select(y=>Box_GmsvNpcAppear(y)).ToArray();}
public static object Box_GmsvNpcAppear(GmsvNpcAppear x) {return  new object[]  {Box_t_NpcAppear(x.m_aNpcAppear), };}
public static object Box_GmsvNpcAppear(GmsvNpcAppear[] x) {return x.Select(y=>Box_GmsvNpcAppear(y)).ToArray();}
/// <summary>
/// A disappearance carries only a character UID in slot 0, still wrapped in its own array, not
/// stored as a bare value.
/// </summary>
public static void Unbox(out GmsvDisappear x, IDecoded o) { x = new GmsvDisappear();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_aUid, io[0]);
}
public static void Unbox(out GmsvDisappear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvDisappear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvDisappear(out x[i], io[i]);}}
public static void Unbox_GmsvDisappear(out GmsvDisappear x, IDecoded o) { x = new GmsvDisappear();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_aUid, io[0]);
}
public static void Unbox_GmsvDisappear(out GmsvDisappear[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvDisappear [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvDisappear(out x[i], io[i]);}}
/// <summary>
/// One-slot array around the boxed UID, matching the io[0] read in the disappearance decoders.
/// </summary>
public static object Box(GmsvDisappear x) {return  new object[]  {Box_CharacterUID(x.m_aUid), };}
public static object Box(GmsvDisappear[] x) {return x.Select(y=>Box_GmsvDisappear(y)).ToArray();}
public static object Box_GmsvDisappear(GmsvDisappear x) {return  new object[]  {Box_CharacterUID(x.m_aUid), };}
public static object Box_GmsvDisappear(GmsvDisappear[] x) {return x.Select(y=>Box_GmsvDisappear(y)).ToArray();}
/// <summary>
/// Same layout as the disappearance message: slot 0 is the UID, read into m_aNpcUID.
/// </summary>
public static void Unbox(out GmsvPopAppearNpc x, IDecoded o) { x = new GmsvPopAppearNpc();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_aNpcUID, io[0]);
}
public static void Unbox(out GmsvPopAppearNpc[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvPopAppearNpc [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvPopAppearNpc(out x[i], io[i]);}}
public static void Unbox_GmsvPopAppearNpc(out GmsvPopAppearNpc x, IDecoded o) { x = new GmsvPopAppearNpc();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_aNpcUID, io[0]);
}
public static void Unbox_GmsvPopAppearNpc(out GmsvPopAppearNpc[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvPopAppearNpc [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvPopAppearNpc(out x[i], io[i]);}}
/// <summary>
/// The boxed form is a one-element array holding the boxed NPC UID.
/// </summary>
public static object Box(GmsvPopAppearNpc x) {return  new object[]  {Box_CharacterUID(x.m_aNpcUID), };}
public static object Box(GmsvPopAppearNpc[] x) {return x.Select(y=>Box_GmsvPopAppearNpc(y)).ToArray();}
public static object Box_GmsvPopAppearNpc(GmsvPopAppearNpc x) {return  new object[]  {Box_CharacterUID(x.m_aNpcUID), };}
public static object Box_GmsvPopAppearNpc(GmsvPopAppearNpc[] x) {return x.Select(y=>Box_GmsvPopAppearNpc(y)).ToArray();}
/// <summary>
/// A move request has six slots: move type, angle, start X and Y, target X and Y.
/// </summary>
public static void Unbox(out GmsvMoveReq x, IDecoded o) { x = new GmsvMoveReq();
IDecoded[] io = o.UnboxArray();
// Each slot is converted by its own typed helper, so the decoded element at each index must fit
// that helper: sbyte here, short next, then float for the coordinates.
Unbox_sbyte(out x.m_eMoveType, io[0]);
Unbox_short(out x.m_angle, io[1]);
Unbox_float(out x.m_fromX, io[2]);
Unbox_float(out x.m_fromY, io[3]);
Unbox_float(out x.m_toX, io[4]);
Unbox_float(out x.m_toY, io[5]);
}
public static void Unbox(out GmsvMoveReq[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMoveReq [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMoveReq(out x[i], io[i]);}}
public static void Unbox_GmsvMoveReq(out GmsvMoveReq x, IDecoded o) { x = new GmsvMoveReq();
IDecoded[] io = o.UnboxArray();
Unbox_sbyte(out x.m_eMoveType, io[0]);
Unbox_short(out x.m_angle, io[1]);
Unbox_float(out x.m_fromX, io[2]);
Unbox_float(out x.m_fromY, io[3]);
Unbox_float(out x.m_toX, io[4]);
Unbox_float(out x.m_toY, io[5]);
}
public static void Unbox_GmsvMoveReq(out GmsvMoveReq[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMoveReq [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMoveReq(out x[i], io[i]);}}
/// <summary>
/// Slot order matches the Unbox index order above. Swapping two float fields would still decode
/// without error but would exchange the coordinates silently.
/// </summary>
public static object Box(GmsvMoveReq x) {return  new object[]  {Box_sbyte(x.m_eMoveType),Box_short(x.m_angle),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box(GmsvMoveReq[] x) {return x.Select(y=>Box_GmsvMoveReq(y)).ToArray();}
public static object Box_GmsvMoveReq(GmsvMoveReq x) {return  new object[]  {Box_sbyte(x.m_eMoveType),Box_short(x.m_angle),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box_GmsvMoveReq(GmsvMoveReq[] x) {return x.Select(y=>Box_GmsvMoveReq(y)).ToArray();}
/// <summary>
/// The broadcast move message has the request's six fields plus the mover's UID in front, which
/// moves every later index up by one.
/// </summary>
public static void Unbox(out GmsvMove x, IDecoded o) { x = new GmsvMove();
IDecoded[] io = o.UnboxArray();
// For example, the move type is read from io[0] in a move request but from io[1] here, and target
// Y moves from io[5] to io[6].
Unbox_CharacterUID(out x.m_uid, io[0]);
Unbox_sbyte(out x.m_eMoveType, io[1]);
Unbox_short(out x.m_angle, io[2]);
Unbox_float(out x.m_fromX, io[3]);
Unbox_float(out x.m_fromY, io[4]);
Unbox_float(out x.m_toX, io[5]);
Unbox_float(out x.m_toY, io[6]);
}
public static void Unbox(out GmsvMove[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMove [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMove(out x[i], io[i]);}}
public static void Unbox_GmsvMove(out GmsvMove x, IDecoded o) { x = new GmsvMove();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_uid, io[0]);
Unbox_sbyte(out x.m_eMoveType, io[1]);
Unbox_short(out x.m_angle, io[2]);
Unbox_float(out x.m_fromX, io[3]);
Unbox_float(out x.m_fromY, io[4]);
Unbox_float(out x.m_toX, io[5]);
Unbox_float(out x.m_toY, io[6]);
}
public static void Unbox_GmsvMove(out GmsvMove[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMove [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMove(out x[i], io[i]);}}
/// <summary>
/// Seven slots, led by the boxed UID; a decoder that skips the UID would read the move type from
/// the UID slot.
/// </summary>
public static object Box(GmsvMove x) {return  new object[]  {Box_CharacterUID(x.m_uid),Box_sbyte(x.m_eMoveType),Box_short(x.m_angle),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box(GmsvMove[] x) {return x.Select(y=>Box_GmsvMove(y)).ToArray();}
public static object Box_GmsvMove(GmsvMove x) {return  new object[]  {Box_CharacterUID(x.m_uid),Box_sbyte(x.m_eMoveType),Box_short(x.m_angle),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box_GmsvMove(GmsvMove[] x) {return x.Select(y=>Box_GmsvMove(y)).ToArray();}
/// <summary>
/// A locked move carries two UIDs, the mover and the lock target, then start and target
/// coordinates. It has no move type or angle slot.
/// </summary>
public static void Unbox(out GmsvMoveLock x, IDecoded o) { x = new GmsvMoveLock();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_uid, io[0]);
// The lock target comes from slot 1, so the float coordinates start at io[2], not io[1] as in a
// plain move request.
Unbox_CharacterUID(out x.m_lockTarget, io[1]);
Unbox_float(out x.m_fromX, io[2]);
Unbox_float(out x.m_fromY, io[3]);
Unbox_float(out x.m_toX, io[4]);
Unbox_float(out x.m_toY, io[5]);
}
public static void Unbox(out GmsvMoveLock[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMoveLock [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMoveLock(out x[i], io[i]);}}
public static void Unbox_GmsvMoveLock(out GmsvMoveLock x, IDecoded o) { x = new GmsvMoveLock();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_uid, io[0]);
Unbox_CharacterUID(out x.m_lockTarget, io[1]);
Unbox_float(out x.m_fromX, io[2]);
Unbox_float(out x.m_fromY, io[3]);
Unbox_float(out x.m_toX, io[4]);
Unbox_float(out x.m_toY, io[5]);
}
public static void Unbox_GmsvMoveLock(out GmsvMoveLock[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvMoveLock [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvMoveLock(out x[i], io[i]);}}
/// <summary>
/// Box order is mover UID, lock target UID, then the four floats, matching the decoder's indices 0
/// to 5.
/// </summary>
public static object Box(GmsvMoveLock x) {return  new object[]  {Box_CharacterUID(x.m_uid),Box_CharacterUID(x.m_lockTarget),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box(GmsvMoveLock[] x) {return x.Select(y=>Box_GmsvMoveLock(y)).ToArray();}
public static object Box_GmsvMoveLock(GmsvMoveLock x) {return  new object[]  {Box_CharacterUID(x.m_uid),Box_CharacterUID(x.m_lockTarget),Box_float(x.m_fromX),Box_float(x.m_fromY),Box_float(x.m_toX),Box_float(x.m_toY), };}
public static object Box_GmsvMoveLock(GmsvMoveLock[] x) {return x.Select(y=>Box_GmsvMoveLock(y)).ToArray();}
/// <summary>
/// A skill request has five slots: skill id, angle, an unsigned sequence number, and an X/Y
/// position.
/// </summary>
public static void Unbox(out GmsvUseSkillReq x, IDecoded o) { x = new GmsvUseSkillReq();
IDecoded[] io = o.UnboxArray();
Unbox_SkillId(out x.m_id, io[0]);
Unbox_short(out x.m_angle, io[1]);
Unbox_uint(out x.m_skillSequence, io[2]);
Unbox_float(out x.m_x, io[3]);
Unbox_float(out x.m_y, io[4]);
}
public static void Unbox(out GmsvUseSkillReq[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvUseSkillReq [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvUseSkillReq(out x[i], io[i]);}}
public static void Unbox_GmsvUseSkillReq(out GmsvUseSkillReq x, IDecoded o) { x = new GmsvUseSkillReq();
IDecoded[] io = o.UnboxArray();
Unbox_SkillId(out x.m_id, io[0]);
Unbox_short(out x.m_angle, io[1]);
Unbox_uint(out x.m_skillSequence, io[2]);
Unbox_float(out x.m_x, io[3]);
Unbox_float(out x.m_y, io[4]);
}
public static void Unbox_GmsvUseSkillReq(out GmsvUseSkillReq[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvUseSkillReq [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvUseSkillReq(out x[i], io[i]);}}
/// <summary>
/// Slot order is id, angle, sequence, X, Y, the same order the request decoders read.
/// </summary>
public static object Box(GmsvUseSkillReq x) {return  new object[]  {Box_SkillId(x.m_id),Box_short(x.m_angle),Box_uint(x.m_skillSequence),Box_float(x.m_x),Box_float(x.m_y), };}
public static object Box(GmsvUseSkillReq[] x) {return x.Select(y=>Box_GmsvUseSkillReq(y)).ToArray();}
public static object Box_GmsvUseSkillReq(GmsvUseSkillReq x) {return  new object[]  {Box_SkillId(x.m_id),Box_short(x.m_angle),Box_uint(x.m_skillSequence),Box_float(x.m_x),Box_float(x.m_y), };}
public static object Box_GmsvUseSkillReq(GmsvUseSkillReq[] x) {return x.Select(y=>Box_GmsvUseSkillReq(y)).ToArray();}
/// <summary>
/// A normal-attack request is the skill request with m_combinationAttack added at slot 1, so the
/// angle is read from io[2] and the sequence from io[3].
/// </summary>
public static void Unbox(out GmsvUseNormalAttackRequest x, IDecoded o) { x = new GmsvUseNormalAttackRequest();
IDecoded[] io = o.UnboxArray();
Unbox_SkillId(out x.m_id, io[0]);
// Read as uint, the same decoder as the skill sequence. The two are told apart only by position.
Unbox_uint(out x.m_combinationAttack, io[1]);
Unbox_short(out x.m_angle, io[2]);
Unbox_uint(out x.m_skillSequence, io[3]);
Unbox_float(out x.m_x, io[4]);
Unbox_float(out x.m_y, io[5]);
}
public static void Unbox(out GmsvUseNormalAttackRequest[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvUseNormalAttackRequest [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvUseNormalAttackRequest(out x[i], io[i]);}}
public static void Unbox_GmsvUseNormalAttackRequest(out GmsvUseNormalAttackRequest x, IDecoded o) { x = new GmsvUseNormalAttackRequest();
IDecoded[] io = o.UnboxArray();
Unbox_SkillId(out x.m_id, io[0]);
Unbox_uint(out x.m_combinationAttack, io[1]);
Unbox_short(out x.m_angle, io[2]);
Unbox_uint(out x.m_skillSequence, io[3]);
Unbox_float(out x.m_x, io[4]);
Unbox_float(out x.m_y, io[5]);
}
public static void Unbox_GmsvUseNormalAttackRequest(out GmsvUseNormalAttackRequest[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvUseNormalAttackRequest [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvUseNormalAttackRequest(out x[i], io[i]);}}
/// <summary>
/// Six slots in the order id, combination, angle, sequence, X, Y. Dropping the combination slot
/// would shift every later field onto the wrong index.
/// </summary>
public static object Box(GmsvUseNormalAttackRequest x) {return  new object[]  {Box_SkillId(x.m_id),Box_uint(x.m_combinationAttack),Box_short(x.m_angle),Box_uint(x.m_skillSequence),Box_float(x.m_x),Box_float(x.m_y), };}
public static object Box(GmsvUseNormalAttackRequest[] x) {return x.Select(y=>Box_GmsvUseNormalAttackRequest(y)).ToArray();}
public static object Box_GmsvUseNormalAttackRequest(GmsvUseNormalAttackRequest x) {return  new object[]  {Box_SkillId(x.m_id),Box_uint(x.m_combinationAttack),Box_short(x.m_angle),Box_uint(x.m_skillSequence),Box_float(x.m_x),Box_float(x.m_y), };}
public static object Box_GmsvUseNormalAttackRequest(GmsvUseNormalAttackRequest[] x) {return x.Select(y=>Box_GmsvUseNormalAttackRequest(y)).ToArray();}
/// <summary>
/// A skill-use broadcast fills thirteen slots, indices 0 to 12: invoker, skill id, instance id,
/// angle, start and end positions, three FloorTime values, a move angle and a nested moving record.
/// </summary>
public static void Unbox(out GmsvUseSkill x, IDecoded o) { x = new GmsvUseSkill();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_invokerUid, io[0]);
Unbox_SkillId(out x.m_skillId, io[1]);
Unbox_uint(out x.m_skillInstanceId, io[2]);
Unbox_short(out x.m_angle, io[3]);
Unbox_float(out x.m_x, io[4]);
Unbox_float(out x.m_y, io[5]);
Unbox_float(out x.m_endx, io[6]);
Unbox_float(out x.m_endy, io[7]);
// Slots 8 to 10 are each decoded with Unbox_FloorTime, the only time-typed values among these
// messages; they are read in the order motion start, move begin, move end.
Unbox_FloorTime(out x.m_motionStartTime, io[8]);
Unbox_FloorTime(out x.m_moveTimeBegin, io[9]);
Unbox_FloorTime(out x.m_moveTimeEnd, io[10]);
Unbox_short(out x.m_moveAngle, io[11]);
// The last slot holds a nested record that Unbox_t_SkillPositionMoving unwraps as a further array.
Unbox_t_SkillPositionMoving(out x.m_moving, io[12]);
}
public static void Unbox(out GmsvUseSkill[] x, IDecoded o) { 
IDecoded[] io = o.UnboxArray();
x = new GmsvUseSkill [io.Length];
for (int i = 0; i < io.Length; i++) { Unbox_GmsvUseSkill(out x[i], io[i]);}}
/// <summary>
/// Same thirteen-slot decoding as the overloaded Unbox(out GmsvUseSkill, ...); any change to the
/// slot order has to be made in both.
/// </summary>
public static void Unbox_GmsvUseSkill(out GmsvUseSkill x, IDecoded o) { x = new GmsvUseSkill();
IDecoded[] io = o.UnboxArray();
Unbox_CharacterUID(out x.m_invokerUid, io[0]);
Unbox_SkillId(out x.m_skillId, io[1]);
Unbox_uint(out x.m_skillInstanceId, io[2]);
Unbox_short(out x.m_angle, io[3]);
Unbox_float(out x.m_x, io[4]);
Unbox_float(out x.m_y, io[5]);
Unbox_float(out x.m_endx, io[6]);
Unbox_float(out x.m_endy, io[7]);
Unbox_FloorTime(out x.m_motionStartTime, io[8]);
Unbox_FloorTime(out x.m_moveTimeBegin, io[9]);
Unbox_FloorTime(out x.m_moveTimeEnd, io[10]);
Unbox_short(out x.m_moveAngle, io[11]);
Unbox_t_SkillPositionMoving(out x.m_moving, io[12]);
}
}}
