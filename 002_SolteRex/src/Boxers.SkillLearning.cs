/*
 * Converts the skill-learning and skill-reset message types to and from a positional form. Box
 * turns a message into an object array holding one boxed value per field. Unbox rebuilds a message
 * from an IDecoded by calling UnboxArray and reading the elements by index. Each type has a
 * generic overload (Box, Unbox) and a type-named overload (Box_X, Unbox_X) with identical bodies,
 * each in a single-value and an array form. The array forms map element i to element i through the
 * type-named single-value form, and field values go through helpers such as Unbox_SkillGroupId.
 * For every type, the field order written by Box must match the index order read by Unbox.
 */
using System.Linq;
namespace SolteRex {
public static partial class Boxers {
/// <summary>
/// Rebuilds the message from a positional array whose element 0 is the boxed m_dummy flag; elements
/// after index 0 are never read, and an array with no elements makes the os[0] read fail.
/// </summary>
public static void Unbox(out GmsvRequestTestMessage x, IDecoded o)
{
// The message is created before any field is filled because each field is written through an out
// argument on x; passing members as out arguments also means those members are fields.
x = new GmsvRequestTestMessage();
var os = o.UnboxArray();
Unbox_bool(out x.m_dummy, os[0]);
}
/// <summary>
/// Builds one message per element of the decoded array, so an empty decoded array yields an empty
/// result array rather than null.
/// </summary>
public static void Unbox(out GmsvRequestTestMessage[] x, IDecoded o)
{
var os = o.UnboxArray();
// The result is sized up front so each slot x[i] can be passed directly as an out argument;
// element i of the result always comes from element i of the input.
x = new GmsvRequestTestMessage[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvRequestTestMessage(out x[i], os[i]);
}
}
/// <summary>
/// Same body as the unprefixed Unbox overload, but the array forms call this name, so a change to
/// the field layout must be made in both single-value overloads.
/// </summary>
public static void Unbox_GmsvRequestTestMessage(out GmsvRequestTestMessage x, IDecoded o)
{
x = new GmsvRequestTestMessage();
var os = o.UnboxArray();
Unbox_bool(out x.m_dummy, os[0]);
}
public static void Unbox_GmsvRequestTestMessage(out GmsvRequestTestMessage[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvRequestTestMessage[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvRequestTestMessage(out x[i], os[i]);
}
}
/// <summary>
/// Boxes the message as a one-element object array; the position of m_dummy here must match index 0
/// read by the Unbox overloads.
/// </summary>
public static object Box(GmsvRequestTestMessage x)
{
return new object[] {
Box_bool(x.m_dummy)};
}
/// <summary>
/// Boxes each element in order through Box_GmsvRequestTestMessage and collects the results into an
/// object array; LINQ's Select throws ArgumentNullException when x itself is null.
/// </summary>
public static object Box(GmsvRequestTestMessage[] x)
{
return x.Select(y => Box_GmsvRequestTestMessage(y)).ToArray();
}
public static object Box_GmsvRequestTestMessage(GmsvRequestTestMessage x)
{
return new object[] {
Box_bool(x.m_dummy)};
}
public static object Box_GmsvRequestTestMessage(GmsvRequestTestMessage[] x)
{
return x.Select(y => Box_GmsvRequestTestMessage(y)).ToArray();
}
/// <summary>
/// Reads three positions in a fixed order: 0 is skillGroupId, 1 is addLevel and 2 is
/// skillMessageMultiID, each converted by the helper named for its type.
/// </summary>
public static void Unbox(out LearnSkillRequestItem x, IDecoded o)
{
x = new LearnSkillRequestItem();
var os = o.UnboxArray();
Unbox_SkillGroupId(out x.skillGroupId, os[0]);
Unbox_SkillLevel(out x.addLevel, os[1]);
Unbox_MessageDataId(out x.skillMessageMultiID, os[2]);
}
public static void Unbox(out LearnSkillRequestItem[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new LearnSkillRequestItem[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_LearnSkillRequestItem(out x[i], os[i]);
}
}
public static void Unbox_LearnSkillRequestItem(out LearnSkillRequestItem x, IDecoded o)
{
x = new LearnSkillRequestItem();
var os = o.UnboxArray();
Unbox_SkillGroupId(out x.skillGroupId, os[0]);
Unbox_SkillLevel(out x.addLevel, os[1]);
Unbox_MessageDataId(out x.skillMessageMultiID, os[2]);
}
public static void Unbox_LearnSkillRequestItem(out LearnSkillRequestItem[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new LearnSkillRequestItem[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_LearnSkillRequestItem(out x[i], os[i]);
}
}
/// <summary>
/// Writes the same three fields in the order Unbox reads them, so each value returns to its own
/// field after boxing and unboxing; reordering these lines without changing both Unbox overloads
/// would shift values between fields.
/// </summary>
public static object Box(LearnSkillRequestItem x)
{
return new object[] {
Box_SkillGroupId(x.skillGroupId),
Box_SkillLevel(x.addLevel),
Box_MessageDataId(x.skillMessageMultiID)};
}
public static object Box(LearnSkillRequestItem[] x)
{
return x.Select(y => Box_LearnSkillRequestItem(y)).ToArray();
}
public static object Box_LearnSkillRequestItem(LearnSkillRequestItem x)
{
return new object[] {
Box_SkillGroupId(x.skillGroupId),
Box_SkillLevel(x.addLevel),
Box_MessageDataId(x.skillMessageMultiID)};
}
public static object Box_LearnSkillRequestItem(LearnSkillRequestItem[] x)
{
return x.Select(y => Box_LearnSkillRequestItem(y)).ToArray();
}
/// <summary>
/// Element 0 holds requestId and element 1 holds requestList.
/// </summary>
public static void Unbox(out GmsvLearnSkillRequest x, IDecoded o)
{
x = new GmsvLearnSkillRequest();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
// Which Unbox_LearnSkillRequestItem overload runs follows the declared type of requestList: if it
// is an array, the array overload unboxes each element in turn; if it is a single item, the
// three-field overload runs.
Unbox_LearnSkillRequestItem(out x.requestList, os[1]);
}
public static void Unbox(out GmsvLearnSkillRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvLearnSkillRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvLearnSkillRequest(out x[i], os[i]);
}
}
/// <summary>
/// Duplicates the unprefixed overload; both must be edited together if this message's layout
/// changes.
/// </summary>
public static void Unbox_GmsvLearnSkillRequest(out GmsvLearnSkillRequest x, IDecoded o)
{
x = new GmsvLearnSkillRequest();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_LearnSkillRequestItem(out x.requestList, os[1]);
}
public static void Unbox_GmsvLearnSkillRequest(out GmsvLearnSkillRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvLearnSkillRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvLearnSkillRequest(out x[i], os[i]);
}
}
/// <summary>
/// Mirrors Unbox: requestId at position 0, then requestList boxed through the
/// Box_LearnSkillRequestItem overload that matches its declared type.
/// </summary>
public static object Box(GmsvLearnSkillRequest x)
{
return new object[] {
Box_uint(x.requestId),
Box_LearnSkillRequestItem(x.requestList)};
}
public static object Box(GmsvLearnSkillRequest[] x)
{
return x.Select(y => Box_GmsvLearnSkillRequest(y)).ToArray();
}
public static object Box_GmsvLearnSkillRequest(GmsvLearnSkillRequest x)
{
return new object[] {
Box_uint(x.requestId),
Box_LearnSkillRequestItem(x.requestList)};
}
public static object Box_GmsvLearnSkillRequest(GmsvLearnSkillRequest[] x)
{
return x.Select(y => Box_GmsvLearnSkillRequest(y)).ToArray();
}
/// <summary>
/// Reads requestId from position 0 and success from position 1; for a result boxed from requestId 7
/// and success true, os[0] carries the boxed 7 back into requestId and os[1] the boxed true back
/// into success.
/// </summary>
public static void Unbox(out GmsvLearnSkillResult x, IDecoded o)
{
x = new GmsvLearnSkillResult();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_bool(out x.success, os[1]);
}
public static void Unbox(out GmsvLearnSkillResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvLearnSkillResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvLearnSkillResult(out x[i], os[i]);
}
}
public static void Unbox_GmsvLearnSkillResult(out GmsvLearnSkillResult x, IDecoded o)
{
x = new GmsvLearnSkillResult();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_bool(out x.success, os[1]);
}
public static void Unbox_GmsvLearnSkillResult(out GmsvLearnSkillResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvLearnSkillResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvLearnSkillResult(out x[i], os[i]);
}
}
/// <summary>
/// The order here, requestId and then success, is the layout that both Unbox overloads read by
/// index.
/// </summary>
public static object Box(GmsvLearnSkillResult x)
{
return new object[] {
Box_uint(x.requestId),
Box_bool(x.success)};
}
public static object Box(GmsvLearnSkillResult[] x)
{
return x.Select(y => Box_GmsvLearnSkillResult(y)).ToArray();
}
public static object Box_GmsvLearnSkillResult(GmsvLearnSkillResult x)
{
return new object[] {
Box_uint(x.requestId),
Box_bool(x.success)};
}
public static object Box_GmsvLearnSkillResult(GmsvLearnSkillResult[] x)
{
return x.Select(y => Box_GmsvLearnSkillResult(y)).ToArray();
}
/// <summary>
/// The message has no fields, so UnboxArray is still called on the input but its result is
/// discarded and no element is read; the length of the returned array is never checked.
/// </summary>
public static void Unbox(out GmsvTryToSkillResetByVLPoint x, IDecoded o)
{
x = new GmsvTryToSkillResetByVLPoint();
o.UnboxArray();
}
/// <summary>
/// Each input element becomes one field-less message, so a decoded array of three elements yields
/// three new instances.
/// </summary>
public static void Unbox(out GmsvTryToSkillResetByVLPoint[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvTryToSkillResetByVLPoint[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvTryToSkillResetByVLPoint(out x[i], os[i]);
}
}
public static void Unbox_GmsvTryToSkillResetByVLPoint(out GmsvTryToSkillResetByVLPoint x, IDecoded o)
{
x = new GmsvTryToSkillResetByVLPoint();
o.UnboxArray();
}
public static void Unbox_GmsvTryToSkillResetByVLPoint(out GmsvTryToSkillResetByVLPoint[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvTryToSkillResetByVLPoint[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvTryToSkillResetByVLPoint(out x[i], os[i]);
}
}
/// <summary>
/// A field-less message boxes to an empty object array, which the Unbox overloads accept because
/// they read no elements.
/// </summary>
public static object Box(GmsvTryToSkillResetByVLPoint x)
{
return new object[] {};
}
public static object Box(GmsvTryToSkillResetByVLPoint[] x)
{
return x.Select(y => Box_GmsvTryToSkillResetByVLPoint(y)).ToArray();
}
public static object Box_GmsvTryToSkillResetByVLPoint(GmsvTryToSkillResetByVLPoint x)
{
return new object[] {};
}
public static object Box_GmsvTryToSkillResetByVLPoint(GmsvTryToSkillResetByVLPoint[] x)
{
return x.Select(y => Box_GmsvTryToSkillResetByVLPoint(y)).ToArray();
}
/// <summary>
/// Reads three positions: 0 is success, 1 is usablePoint and 2 is requirePoint; both point values
/// go through Unbox_VLPoint, so swapping positions 1 and 2 would still decode without error but put
/// each value into the other field.
/// </summary>
public static void Unbox(out GmsvResponseSkillResetByVLPoint x, IDecoded o)
{
x = new GmsvResponseSkillResetByVLPoint();
var os = o.UnboxArray();
Unbox_bool(out x.success, os[0]);
Unbox_VLPoint(out x.usablePoint, os[1]);
Unbox_VLPoint(out x.requirePoint, os[2]);
}
public static void Unbox(out GmsvResponseSkillResetByVLPoint[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvResponseSkillResetByVLPoint[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvResponseSkillResetByVLPoint(out x[i], os[i]);
}
}
public static void Unbox_GmsvResponseSkillResetByVLPoint(out GmsvResponseSkillResetByVLPoint x, IDecoded o)
{
x = new GmsvResponseSkillResetByVLPoint();
var os = o.UnboxArray();
Unbox_bool(out x.success, os[0]);
Unbox_VLPoint(out x.usablePoint, os[1]);
Unbox_VLPoint(out x.requirePoint, os[2]);
}
public static void Unbox_GmsvResponseSkillResetByVLPoint(out GmsvResponseSkillResetByVLPoint[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvResponseSkillResetByVLPoint[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvResponseSkillResetByVLPoint(out x[i], os[i]);
}
}
/// <summary>
/// usablePoint is boxed before requirePoint to match the Unbox index order; since both share one
/// type, a swapped order would not be caught by type.
/// </summary>
public static object Box(GmsvResponseSkillResetByVLPoint x)
{
return new object[] {
Box_bool(x.success),
Box_VLPoint(x.usablePoint),
Box_VLPoint(x.requirePoint)};
}
public static object Box(GmsvResponseSkillResetByVLPoint[] x)
{
return x.Select(y => Box_GmsvResponseSkillResetByVLPoint(y)).ToArray();
}
public static object Box_GmsvResponseSkillResetByVLPoint(GmsvResponseSkillResetByVLPoint x)
{
return new object[] {
Box_bool(x.success),
Box_VLPoint(x.usablePoint),
Box_VLPoint(x.requirePoint)};
}
public static object Box_GmsvResponseSkillResetByVLPoint(GmsvResponseSkillResetByVLPoint[] x)
{
return x.Select(y => Box_GmsvResponseSkillResetByVLPoint(y)).ToArray();
}
/// <summary>
/// Like the other field-less messages, only the UnboxArray call is made and its elements are
/// ignored.
/// </summary>
public static void Unbox(out GmsvSkillResetPaymentRequest x, IDecoded o)
{
x = new GmsvSkillResetPaymentRequest();
o.UnboxArray();
}
public static void Unbox(out GmsvSkillResetPaymentRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetPaymentRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetPaymentRequest(out x[i], os[i]);
}
}
public static void Unbox_GmsvSkillResetPaymentRequest(out GmsvSkillResetPaymentRequest x, IDecoded o)
{
x = new GmsvSkillResetPaymentRequest();
o.UnboxArray();
}
public static void Unbox_GmsvSkillResetPaymentRequest(out GmsvSkillResetPaymentRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetPaymentRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetPaymentRequest(out x[i], os[i]);
}
}
public static object Box(GmsvSkillResetPaymentRequest x)
{
return new object[] {};
}
public static object Box(GmsvSkillResetPaymentRequest[] x)
{
return x.Select(y => Box_GmsvSkillResetPaymentRequest(y)).ToArray();
}
public static object Box_GmsvSkillResetPaymentRequest(GmsvSkillResetPaymentRequest x)
{
return new object[] {};
}
public static object Box_GmsvSkillResetPaymentRequest(GmsvSkillResetPaymentRequest[] x)
{
return x.Select(y => Box_GmsvSkillResetPaymentRequest(y)).ToArray();
}
/// <summary>
/// The single field result sits at position 0 and is converted by Unbox_SkillResetResult; elements
/// after it are ignored.
/// </summary>
public static void Unbox(out GmsvSkillResetPaymentRequestReply x, IDecoded o)
{
x = new GmsvSkillResetPaymentRequestReply();
var os = o.UnboxArray();
Unbox_SkillResetResult(out x.result, os[0]);
}
public static void Unbox(out GmsvSkillResetPaymentRequestReply[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetPaymentRequestReply[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetPaymentRequestReply(out x[i], os[i]);
}
}
public static void Unbox_GmsvSkillResetPaymentRequestReply(out GmsvSkillResetPaymentRequestReply x, IDecoded o)
{
x = new GmsvSkillResetPaymentRequestReply();
var os = o.UnboxArray();
Unbox_SkillResetResult(out x.result, os[0]);
}
public static void Unbox_GmsvSkillResetPaymentRequestReply(out GmsvSkillResetPaymentRequestReply[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetPaymentRequestReply[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetPaymentRequestReply(out x[i], os[i]);
}
}
/// <summary>
/// One-element array holding the boxed result, matching index 0 read above.
/// </summary>
public static object Box(GmsvSkillResetPaymentRequestReply x)
{
return new object[] {
Box_SkillResetResult(x.result)};
}
public static object Box(GmsvSkillResetPaymentRequestReply[] x)
{
return x.Select(y => Box_GmsvSkillResetPaymentRequestReply(y)).ToArray();
}
public static object Box_GmsvSkillResetPaymentRequestReply(GmsvSkillResetPaymentRequestReply x)
{
return new object[] {
Box_SkillResetResult(x.result)};
}
public static object Box_GmsvSkillResetPaymentRequestReply(GmsvSkillResetPaymentRequestReply[] x)
{
return x.Select(y => Box_GmsvSkillResetPaymentRequestReply(y)).ToArray();
}
/// <summary>
/// Field-less ticket request: the decoded array is fetched but none of its elements are read.
/// </summary>
public static void Unbox(out GmsvSkillResetTicketRequest x, IDecoded o)
{
x = new GmsvSkillResetTicketRequest();
o.UnboxArray();
}
public static void Unbox(out GmsvSkillResetTicketRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetTicketRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetTicketRequest(out x[i], os[i]);
}
}
public static void Unbox_GmsvSkillResetTicketRequest(out GmsvSkillResetTicketRequest x, IDecoded o)
{
x = new GmsvSkillResetTicketRequest();
o.UnboxArray();
}
public static void Unbox_GmsvSkillResetTicketRequest(out GmsvSkillResetTicketRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetTicketRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetTicketRequest(out x[i], os[i]);
}
}
public static object Box(GmsvSkillResetTicketRequest x)
{
return new object[] {};
}
public static object Box(GmsvSkillResetTicketRequest[] x)
{
return x.Select(y => Box_GmsvSkillResetTicketRequest(y)).ToArray();
}
public static object Box_GmsvSkillResetTicketRequest(GmsvSkillResetTicketRequest x)
{
return new object[] {};
}
public static object Box_GmsvSkillResetTicketRequest(GmsvSkillResetTicketRequest[] x)
{
return x.Select(y => Box_GmsvSkillResetTicketRequest(y)).ToArray();
}
/// <summary>
/// Decodes the same way as GmsvSkillResetPaymentRequestReply: one SkillResetResult at position 0,
/// and later elements are not read.
/// </summary>
public static void Unbox(out GmsvSkillResetTicketResult x, IDecoded o)
{
x = new GmsvSkillResetTicketResult();
var os = o.UnboxArray();
Unbox_SkillResetResult(out x.result, os[0]);
}
public static void Unbox(out GmsvSkillResetTicketResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetTicketResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetTicketResult(out x[i], os[i]);
}
}
public static void Unbox_GmsvSkillResetTicketResult(out GmsvSkillResetTicketResult x, IDecoded o)
{
x = new GmsvSkillResetTicketResult();
var os = o.UnboxArray();
Unbox_SkillResetResult(out x.result, os[0]);
}
public static void Unbox_GmsvSkillResetTicketResult(out GmsvSkillResetTicketResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvSkillResetTicketResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvSkillResetTicketResult(out x[i], os[i]);
}
}
public static object Box(GmsvSkillResetTicketResult x)
{
return new object[] {
Box_SkillResetResult(x.result)};
}
public static object Box(GmsvSkillResetTicketResult[] x)
{
return x.Select(y => Box_GmsvSkillResetTicketResult(y)).ToArray();
}
public static object Box_GmsvSkillResetTicketResult(GmsvSkillResetTicketResult x)
{
return new object[] {
Box_SkillResetResult(x.result)};
}
public static object Box_GmsvSkillResetTicketResult(GmsvSkillResetTicketResult[] x)
{
return x.Select(y => Box_GmsvSkillResetTicketResult(y)).ToArray();
}
/// <summary>
/// Position 0 is requestId and position 1 is skills; the Unbox_SkillGroupId overload chosen follows
/// the declared type of skills, so an array field is unboxed element by element.
/// </summary>
public static void Unbox(out GmsvAssignSkillSlotRequest x, IDecoded o)
{
x = new GmsvAssignSkillSlotRequest();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_SkillGroupId(out x.skills, os[1]);
}
public static void Unbox(out GmsvAssignSkillSlotRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvAssignSkillSlotRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvAssignSkillSlotRequest(out x[i], os[i]);
}
}
public static void Unbox_GmsvAssignSkillSlotRequest(out GmsvAssignSkillSlotRequest x, IDecoded o)
{
x = new GmsvAssignSkillSlotRequest();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_SkillGroupId(out x.skills, os[1]);
}
public static void Unbox_GmsvAssignSkillSlotRequest(out GmsvAssignSkillSlotRequest[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvAssignSkillSlotRequest[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvAssignSkillSlotRequest(out x[i], os[i]);
}
}
/// <summary>
/// Boxes requestId and then skills, the same positions Unbox reads.
/// </summary>
public static object Box(GmsvAssignSkillSlotRequest x)
{
return new object[] {
Box_uint(x.requestId),
Box_SkillGroupId(x.skills)};
}
public static object Box(GmsvAssignSkillSlotRequest[] x)
{
return x.Select(y => Box_GmsvAssignSkillSlotRequest(y)).ToArray();
}
public static object Box_GmsvAssignSkillSlotRequest(GmsvAssignSkillSlotRequest x)
{
return new object[] {
Box_uint(x.requestId),
Box_SkillGroupId(x.skills)};
}
public static object Box_GmsvAssignSkillSlotRequest(GmsvAssignSkillSlotRequest[] x)
{
return x.Select(y => Box_GmsvAssignSkillSlotRequest(y)).ToArray();
}
/// <summary>
/// Same two-position layout as GmsvLearnSkillResult: requestId at 0 and success at 1.
/// </summary>
public static void Unbox(out GmsvAssignSkillSlotResult x, IDecoded o)
{
x = new GmsvAssignSkillSlotResult();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_bool(out x.success, os[1]);
}
public static void Unbox(out GmsvAssignSkillSlotResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvAssignSkillSlotResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvAssignSkillSlotResult(out x[i], os[i]);
}
}
public static void Unbox_GmsvAssignSkillSlotResult(out GmsvAssignSkillSlotResult x, IDecoded o)
{
x = new GmsvAssignSkillSlotResult();
var os = o.UnboxArray();
Unbox_uint(out x.requestId, os[0]);
Unbox_bool(out x.success, os[1]);
}
public static void Unbox_GmsvAssignSkillSlotResult(out GmsvAssignSkillSlotResult[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvAssignSkillSlotResult[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvAssignSkillSlotResult(out x[i], os[i]);
}
}
public static object Box(GmsvAssignSkillSlotResult x)
{
return new object[] {
Box_uint(x.requestId),
Box_bool(x.success)};
}
public static object Box(GmsvAssignSkillSlotResult[] x)
{
return x.Select(y => Box_GmsvAssignSkillSlotResult(y)).ToArray();
}
public static object Box_GmsvAssignSkillSlotResult(GmsvAssignSkillSlotResult x)
{
return new object[] {
Box_uint(x.requestId),
Box_bool(x.success)};
}
public static object Box_GmsvAssignSkillSlotResult(GmsvAssignSkillSlotResult[] x)
{
return x.Select(y => Box_GmsvAssignSkillSlotResult(y)).ToArray();
}
/// <summary>
/// Field-less request: the decoded array is fetched and discarded without reading any element.
/// </summary>
public static void Unbox(out GmsvRequestCurrentSkillLearnStatus x, IDecoded o)
{
x = new GmsvRequestCurrentSkillLearnStatus();
o.UnboxArray();
}
/// <summary>
/// Each element i of the decoded array is passed to the type-named single-value overload, which
/// fills slot i of a result array sized to the input.
/// </summary>
public static void Unbox(out GmsvRequestCurrentSkillLearnStatus[] x, IDecoded o)
{
var os = o.UnboxArray();
x = new GmsvRequestCurrentSkillLearnStatus[os.Length];
for (int i = 0; i < os.Length; i++) {
Unbox_GmsvRequestCurrentSkillLearnStatus(out x[i], os[i]);
}
}
}
}
