/*
 * Converts ticket, payment, AP-potion, invitation-code and serial-code message types to and from a
 * positional form. Each Box call turns a value into an object array whose elements are the boxed
 * fields in a fixed order. Each Unbox call reads an IDecoded as an array and fills a new value's
 * fields from the same indexes. Field values go through helpers such as Box_uint, Unbox_TicketName
 * and Unbox_e_InvitationCodeOperationResult, so nested values become nested arrays. Most types
 * have both an overloaded Box/Unbox and a type-named Box_X/Unbox_X pair with identical bodies, and
 * the array and nested calls go through the named ones. Because the layout is positional, the
 * index each Unbox reads must match the element order its Box writes.
 */
using System.Linq;


namespace SolteRex {
public static partial class Boxers {

/// <summary>
/// Maps each element through Box_paymentData and collects the results with ToArray, giving an
/// object[] of nine-element arrays. An empty input gives an empty array, and Enumerable.Select
/// throws ArgumentNullException for a null array.
/// </summary>
public static object Box (paymentData[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_paymentData(y)));
}
/// <summary>
/// Writes the nine counters in this fixed order, each boxed by Box_uint, from STAMINA_RECOVERY at
/// index 0 to EXPAND_BAG_CAPACITY at index 8. A decoder reading by index depends on that order, so
/// inserting or reordering a field shifts every later index.
/// </summary>
public static object Box_paymentData (paymentData x) {
return new object[] {Box_uint(x.STAMINA_RECOVERY), Box_uint(x.RAID_POINT_RECOVERY), Box_uint(x.REVIVAL), Box_uint(x.AUTO_REVIVAL), Box_uint(x.SKILLRESET), Box_uint(x.CLASSCHANGE), Box_uint(x.SALVAGE_GEM), Box_uint(x.EXPAND_STORAGE_CAPACITY), Box_uint(x.EXPAND_BAG_CAPACITY)};
}
/// <summary>
/// Same mapping as Box(paymentData[]) under the type-named form, and it produces an identical
/// array.
/// </summary>
public static object Box_paymentData (paymentData[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_paymentData(y)));
}
/// <summary>
/// TicketKind carries no fields here, so the value is only default-constructed. UnboxArray is still
/// called on the input, but its result is discarded.
/// </summary>
public static void Unbox (out TicketKind x, IDecoded o) {
x = new TicketKind ();
o.UnboxArray();}
/// <summary>
/// Allocates an array sized to the decoded element count and fills slot i from element i through
/// Unbox_TicketKind. Zero elements give an empty TicketKind array.
/// </summary>
public static void Unbox (out TicketKind[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new TicketKind[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_TicketKind (out x[i], xs[i]);
}
}
/// <summary>
/// Same steps as Unbox(out TicketKind): it creates a new value, then reads the decoded array and
/// ignores it.
/// </summary>
public static void Unbox_TicketKind (out TicketKind x, IDecoded o) {
x = new TicketKind ();
o.UnboxArray();}
/// <summary>
/// Element-wise counterpart of the method above, one TicketKind per decoded element.
/// </summary>
public static void Unbox_TicketKind (out TicketKind[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new TicketKind[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_TicketKind (out x[i], xs[i]);
}
}
/// <summary>
/// Boxes to an empty object array, matching the Unbox side, which reads no elements.
/// </summary>
public static object Box (TicketKind x) {
return new object[] {};
}
/// <summary>
/// Each element becomes an empty array, so three kinds box to an array holding three empty arrays.
/// </summary>
public static object Box (TicketKind[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_TicketKind(y)));
}
public static object Box_TicketKind (TicketKind x) {
return new object[] {};
}
public static object Box_TicketKind (TicketKind[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_TicketKind(y)));
}
/// <summary>
/// Reads the name from element 0 and the amount from element 1, the positions Box(TicketData)
/// writes them to. Elements past index 1 are not read, and an input with fewer than two elements
/// fails at the index access.
/// </summary>
public static void Unbox (out TicketData x, IDecoded o) {
x = new TicketData ();
var xs = o.UnboxArray();
Unbox_TicketName (out x.name, xs[0]);
Unbox_int (out x.amount, xs[1]);
}
/// <summary>
/// Decodes each element as a two-element ticket through Unbox_TicketData, keeping input order.
/// </summary>
public static void Unbox (out TicketData[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new TicketData[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_TicketData (out x[i], xs[i]);
}
}
/// <summary>
/// Identical to Unbox(out TicketData); this is the name the nested and array decoders call.
/// </summary>
public static void Unbox_TicketData (out TicketData x, IDecoded o) {
x = new TicketData ();
var xs = o.UnboxArray();
Unbox_TicketName (out x.name, xs[0]);
Unbox_int (out x.amount, xs[1]);
}
public static void Unbox_TicketData (out TicketData[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new TicketData[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_TicketData (out x[i], xs[i]);
}
}
/// <summary>
/// For example, a ticket with amount 5 boxes to {Box_TicketName(name), Box_int(5)}, two elements,
/// and Unbox(out TicketData) restores the amount from index 1.
/// </summary>
public static object Box (TicketData x) {
return new object[] {Box_TicketName(x.name), Box_int(x.amount)};
}
/// <summary>
/// Produces an array of two-element ticket arrays, one per input ticket, in the same order.
/// </summary>
public static object Box (TicketData[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_TicketData(y)));
}
public static object Box_TicketData (TicketData x) {
return new object[] {Box_TicketName(x.name), Box_int(x.amount)};
}
public static object Box_TicketData (TicketData[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_TicketData(y)));
}
/// <summary>
/// Wraps one TicketData, so element 0 of the outer array is itself the two-element ticket array, as
/// in {{name, amount}}.
/// </summary>
public static void Unbox (out GmsvNoticeTicket x, IDecoded o) {
x = new GmsvNoticeTicket ();
var xs = o.UnboxArray();
Unbox_TicketData (out x.ticket, xs[0]);
}
public static void Unbox (out GmsvNoticeTicket[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvNoticeTicket[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvNoticeTicket (out x[i], xs[i]);
}
}
/// <summary>
/// Same single-field layout as the overload above, decoding the nested ticket through
/// Unbox_TicketData.
/// </summary>
public static void Unbox_GmsvNoticeTicket (out GmsvNoticeTicket x, IDecoded o) {
x = new GmsvNoticeTicket ();
var xs = o.UnboxArray();
Unbox_TicketData (out x.ticket, xs[0]);
}
public static void Unbox_GmsvNoticeTicket (out GmsvNoticeTicket[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvNoticeTicket[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvNoticeTicket (out x[i], xs[i]);
}
}
/// <summary>
/// Nests the ticket's own boxed array as the only element, mirroring the one index Unbox reads.
/// </summary>
public static object Box (GmsvNoticeTicket x) {
return new object[] {Box_TicketData(x.ticket)};
}
public static object Box (GmsvNoticeTicket[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvNoticeTicket(y)));
}
public static object Box_GmsvNoticeTicket (GmsvNoticeTicket x) {
return new object[] {Box_TicketData(x.ticket)};
}
public static object Box_GmsvNoticeTicket (GmsvNoticeTicket[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvNoticeTicket(y)));
}
/// <summary>
/// The tickets field is passed to Unbox_TicketData, so the field's declared type picks the overload
/// that decodes it as one ticket or as a ticket array.
/// </summary>
public static void Unbox (out GmsvSynchronizeTickets x, IDecoded o) {
x = new GmsvSynchronizeTickets ();
var xs = o.UnboxArray();
Unbox_TicketData (out x.tickets, xs[0]);
}
public static void Unbox (out GmsvSynchronizeTickets[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvSynchronizeTickets[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvSynchronizeTickets (out x[i], xs[i]);
}
}
public static void Unbox_GmsvSynchronizeTickets (out GmsvSynchronizeTickets x, IDecoded o) {
x = new GmsvSynchronizeTickets ();
var xs = o.UnboxArray();
Unbox_TicketData (out x.tickets, xs[0]);
}
public static void Unbox_GmsvSynchronizeTickets (out GmsvSynchronizeTickets[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvSynchronizeTickets[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvSynchronizeTickets (out x[i], xs[i]);
}
}
/// <summary>
/// Box_TicketData likewise picks its single or array overload from the type of tickets, which keeps
/// this symmetric with the Unbox side.
/// </summary>
public static object Box (GmsvSynchronizeTickets x) {
return new object[] {Box_TicketData(x.tickets)};
}
public static object Box (GmsvSynchronizeTickets[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvSynchronizeTickets(y)));
}
public static object Box_GmsvSynchronizeTickets (GmsvSynchronizeTickets x) {
return new object[] {Box_TicketData(x.tickets)};
}
public static object Box_GmsvSynchronizeTickets (GmsvSynchronizeTickets[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvSynchronizeTickets(y)));
}
/// <summary>
/// Reads the required-stamina uint from element 0 into m_RequireStamina.
/// </summary>
public static void Unbox (out GmsvConfirmUseAPPotion x, IDecoded o) {
x = new GmsvConfirmUseAPPotion ();
var xs = o.UnboxArray();
Unbox_uint (out x.m_RequireStamina, xs[0]);
}
public static void Unbox (out GmsvConfirmUseAPPotion[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvConfirmUseAPPotion[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvConfirmUseAPPotion (out x[i], xs[i]);
}
}
public static void Unbox_GmsvConfirmUseAPPotion (out GmsvConfirmUseAPPotion x, IDecoded o) {
x = new GmsvConfirmUseAPPotion ();
var xs = o.UnboxArray();
Unbox_uint (out x.m_RequireStamina, xs[0]);
}
public static void Unbox_GmsvConfirmUseAPPotion (out GmsvConfirmUseAPPotion[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvConfirmUseAPPotion[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvConfirmUseAPPotion (out x[i], xs[i]);
}
}
/// <summary>
/// Boxes to a one-element array holding m_RequireStamina, matching index 0 on the Unbox side.
/// </summary>
public static object Box (GmsvConfirmUseAPPotion x) {
return new object[] {Box_uint(x.m_RequireStamina)};
}
public static object Box (GmsvConfirmUseAPPotion[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvConfirmUseAPPotion(y)));
}
public static object Box_GmsvConfirmUseAPPotion (GmsvConfirmUseAPPotion x) {
return new object[] {Box_uint(x.m_RequireStamina)};
}
public static object Box_GmsvConfirmUseAPPotion (GmsvConfirmUseAPPotion[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvConfirmUseAPPotion(y)));
}
/// <summary>
/// Fieldless request: as with TicketKind, the input is read with UnboxArray and nothing is taken
/// from it.
/// </summary>
public static void Unbox (out GmsvOpenInvitationCodeWindowRequest x, IDecoded o) {
x = new GmsvOpenInvitationCodeWindowRequest ();
o.UnboxArray();}
public static void Unbox (out GmsvOpenInvitationCodeWindowRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvOpenInvitationCodeWindowRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvOpenInvitationCodeWindowRequest (out x[i], xs[i]);
}
}
public static void Unbox_GmsvOpenInvitationCodeWindowRequest (out GmsvOpenInvitationCodeWindowRequest x, IDecoded o) {
x = new GmsvOpenInvitationCodeWindowRequest ();
o.UnboxArray();}
public static void Unbox_GmsvOpenInvitationCodeWindowRequest (out GmsvOpenInvitationCodeWindowRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvOpenInvitationCodeWindowRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvOpenInvitationCodeWindowRequest (out x[i], xs[i]);
}
}
/// <summary>
/// Empty array, the counterpart of the fieldless Unbox above.
/// </summary>
public static object Box (GmsvOpenInvitationCodeWindowRequest x) {
return new object[] {};
}
public static object Box (GmsvOpenInvitationCodeWindowRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvOpenInvitationCodeWindowRequest(y)));
}
public static object Box_GmsvOpenInvitationCodeWindowRequest (GmsvOpenInvitationCodeWindowRequest x) {
return new object[] {};
}
public static object Box_GmsvOpenInvitationCodeWindowRequest (GmsvOpenInvitationCodeWindowRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvOpenInvitationCodeWindowRequest(y)));
}
/// <summary>
/// Element 0 holds the operation result, decoded by Unbox_e_InvitationCodeOperationResult into the
/// result field.
/// </summary>
public static void Unbox (out GmsvOpenInvitationCodeWindowResult x, IDecoded o) {
x = new GmsvOpenInvitationCodeWindowResult ();
var xs = o.UnboxArray();
Unbox_e_InvitationCodeOperationResult (out x.result, xs[0]);
}
public static void Unbox (out GmsvOpenInvitationCodeWindowResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvOpenInvitationCodeWindowResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvOpenInvitationCodeWindowResult (out x[i], xs[i]);
}
}
public static void Unbox_GmsvOpenInvitationCodeWindowResult (out GmsvOpenInvitationCodeWindowResult x, IDecoded o) {
x = new GmsvOpenInvitationCodeWindowResult ();
var xs = o.UnboxArray();
Unbox_e_InvitationCodeOperationResult (out x.result, xs[0]);
}
public static void Unbox_GmsvOpenInvitationCodeWindowResult (out GmsvOpenInvitationCodeWindowResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvOpenInvitationCodeWindowResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvOpenInvitationCodeWindowResult (out x[i], xs[i]);
}
}
/// <summary>
/// One-element array with the boxed result, read back from index 0.
/// </summary>
public static object Box (GmsvOpenInvitationCodeWindowResult x) {
return new object[] {Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box (GmsvOpenInvitationCodeWindowResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvOpenInvitationCodeWindowResult(y)));
}
public static object Box_GmsvOpenInvitationCodeWindowResult (GmsvOpenInvitationCodeWindowResult x) {
return new object[] {Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box_GmsvOpenInvitationCodeWindowResult (GmsvOpenInvitationCodeWindowResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvOpenInvitationCodeWindowResult(y)));
}
/// <summary>
/// The request carries only the code, at element 0.
/// </summary>
public static void Unbox (out GmsvCheckInvitationCodeRequest x, IDecoded o) {
x = new GmsvCheckInvitationCodeRequest ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
}
public static void Unbox (out GmsvCheckInvitationCodeRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvCheckInvitationCodeRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvCheckInvitationCodeRequest (out x[i], xs[i]);
}
}
public static void Unbox_GmsvCheckInvitationCodeRequest (out GmsvCheckInvitationCodeRequest x, IDecoded o) {
x = new GmsvCheckInvitationCodeRequest ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
}
public static void Unbox_GmsvCheckInvitationCodeRequest (out GmsvCheckInvitationCodeRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvCheckInvitationCodeRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvCheckInvitationCodeRequest (out x[i], xs[i]);
}
}
/// <summary>
/// Boxes the code alone, which Unbox reads back from index 0.
/// </summary>
public static object Box (GmsvCheckInvitationCodeRequest x) {
return new object[] {Box_InvitationCode(x.code)};
}
public static object Box (GmsvCheckInvitationCodeRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvCheckInvitationCodeRequest(y)));
}
public static object Box_GmsvCheckInvitationCodeRequest (GmsvCheckInvitationCodeRequest x) {
return new object[] {Box_InvitationCode(x.code)};
}
public static object Box_GmsvCheckInvitationCodeRequest (GmsvCheckInvitationCodeRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvCheckInvitationCodeRequest(y)));
}
/// <summary>
/// Result messages pair the code at index 0 with the operation result at index 1, and Box below
/// writes them in that order.
/// </summary>
public static void Unbox (out GmsvCheckInvitationCodeResult x, IDecoded o) {
x = new GmsvCheckInvitationCodeResult ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
Unbox_e_InvitationCodeOperationResult (out x.result, xs[1]);
}
public static void Unbox (out GmsvCheckInvitationCodeResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvCheckInvitationCodeResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvCheckInvitationCodeResult (out x[i], xs[i]);
}
}
public static void Unbox_GmsvCheckInvitationCodeResult (out GmsvCheckInvitationCodeResult x, IDecoded o) {
x = new GmsvCheckInvitationCodeResult ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
Unbox_e_InvitationCodeOperationResult (out x.result, xs[1]);
}
public static void Unbox_GmsvCheckInvitationCodeResult (out GmsvCheckInvitationCodeResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvCheckInvitationCodeResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvCheckInvitationCodeResult (out x[i], xs[i]);
}
}
/// <summary>
/// Code first, then result; swapping these would make Unbox decode each into the other's field.
/// </summary>
public static object Box (GmsvCheckInvitationCodeResult x) {
return new object[] {Box_InvitationCode(x.code), Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box (GmsvCheckInvitationCodeResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvCheckInvitationCodeResult(y)));
}
public static object Box_GmsvCheckInvitationCodeResult (GmsvCheckInvitationCodeResult x) {
return new object[] {Box_InvitationCode(x.code), Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box_GmsvCheckInvitationCodeResult (GmsvCheckInvitationCodeResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvCheckInvitationCodeResult(y)));
}
/// <summary>
/// Same single-code layout as the check request.
/// </summary>
public static void Unbox (out GmsvInputInvitationCodeRequest x, IDecoded o) {
x = new GmsvInputInvitationCodeRequest ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
}
public static void Unbox (out GmsvInputInvitationCodeRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvInputInvitationCodeRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvInputInvitationCodeRequest (out x[i], xs[i]);
}
}
public static void Unbox_GmsvInputInvitationCodeRequest (out GmsvInputInvitationCodeRequest x, IDecoded o) {
x = new GmsvInputInvitationCodeRequest ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
}
public static void Unbox_GmsvInputInvitationCodeRequest (out GmsvInputInvitationCodeRequest[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvInputInvitationCodeRequest[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvInputInvitationCodeRequest (out x[i], xs[i]);
}
}
public static object Box (GmsvInputInvitationCodeRequest x) {
return new object[] {Box_InvitationCode(x.code)};
}
public static object Box (GmsvInputInvitationCodeRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvInputInvitationCodeRequest(y)));
}
public static object Box_GmsvInputInvitationCodeRequest (GmsvInputInvitationCodeRequest x) {
return new object[] {Box_InvitationCode(x.code)};
}
public static object Box_GmsvInputInvitationCodeRequest (GmsvInputInvitationCodeRequest[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvInputInvitationCodeRequest(y)));
}
/// <summary>
/// Same two-element layout as the check result: the code, then the result.
/// </summary>
public static void Unbox (out GmsvInputInvitationCodeResult x, IDecoded o) {
x = new GmsvInputInvitationCodeResult ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
Unbox_e_InvitationCodeOperationResult (out x.result, xs[1]);
}
public static void Unbox (out GmsvInputInvitationCodeResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvInputInvitationCodeResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvInputInvitationCodeResult (out x[i], xs[i]);
}
}
public static void Unbox_GmsvInputInvitationCodeResult (out GmsvInputInvitationCodeResult x, IDecoded o) {
x = new GmsvInputInvitationCodeResult ();
var xs = o.UnboxArray();
Unbox_InvitationCode (out x.code, xs[0]);
Unbox_e_InvitationCodeOperationResult (out x.result, xs[1]);
}
public static void Unbox_GmsvInputInvitationCodeResult (out GmsvInputInvitationCodeResult[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new GmsvInputInvitationCodeResult[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_GmsvInputInvitationCodeResult (out x[i], xs[i]);
}
}
/// <summary>
/// Writes the code and the result in the order Unbox reads them, indexes 0 and 1.
/// </summary>
public static object Box (GmsvInputInvitationCodeResult x) {
return new object[] {Box_InvitationCode(x.code), Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box (GmsvInputInvitationCodeResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvInputInvitationCodeResult(y)));
}
public static object Box_GmsvInputInvitationCodeResult (GmsvInputInvitationCodeResult x) {
return new object[] {Box_InvitationCode(x.code), Box_e_InvitationCodeOperationResult(x.result)};
}
public static object Box_GmsvInputInvitationCodeResult (GmsvInputInvitationCodeResult[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GmsvInputInvitationCodeResult(y)));
}
/// <summary>
/// Serial code at index 0 and account UID at index 1, stored into the field named accoutUID.
/// </summary>
public static void Unbox (out UsedUniqueSerialCode x, IDecoded o) {
x = new UsedUniqueSerialCode ();
var xs = o.UnboxArray();
Unbox_SerialCode (out x.serialCode, xs[0]);
Unbox_AccountUID (out x.accoutUID, xs[1]);
}
public static void Unbox (out UsedUniqueSerialCode[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new UsedUniqueSerialCode[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_UsedUniqueSerialCode (out x[i], xs[i]);
}
}
public static void Unbox_UsedUniqueSerialCode (out UsedUniqueSerialCode x, IDecoded o) {
x = new UsedUniqueSerialCode ();
var xs = o.UnboxArray();
Unbox_SerialCode (out x.serialCode, xs[0]);
Unbox_AccountUID (out x.accoutUID, xs[1]);
}
public static void Unbox_UsedUniqueSerialCode (out UsedUniqueSerialCode[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new UsedUniqueSerialCode[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_UsedUniqueSerialCode (out x[i], xs[i]);
}
}
/// <summary>
/// Writes serialCode then accoutUID, matching the indexes Unbox reads.
/// </summary>
public static object Box (UsedUniqueSerialCode x) {
return new object[] {Box_SerialCode(x.serialCode), Box_AccountUID(x.accoutUID)};
}
public static object Box (UsedUniqueSerialCode[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_UsedUniqueSerialCode(y)));
}
public static object Box_UsedUniqueSerialCode (UsedUniqueSerialCode x) {
return new object[] {Box_SerialCode(x.serialCode), Box_AccountUID(x.accoutUID)};
}
public static object Box_UsedUniqueSerialCode (UsedUniqueSerialCode[] x) {
return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_UsedUniqueSerialCode(y)));
}
/// <summary>
/// Same layout as UsedUniqueSerialCode, but the account UID goes into the accountUID field.
/// </summary>
public static void Unbox (out UsedCommonSerialCode x, IDecoded o) {
x = new UsedCommonSerialCode ();
var xs = o.UnboxArray();
Unbox_SerialCode (out x.serialCode, xs[0]);
Unbox_AccountUID (out x.accountUID, xs[1]);
}
/// <summary>
/// Sizes the result from the decoded element count and decodes each slot in index order; zero
/// elements give an empty array.
/// </summary>
public static void Unbox (out UsedCommonSerialCode[] x, IDecoded o) {
var xs = o.UnboxArray();
x = new UsedCommonSerialCode[xs.Length ];
for (int i = 0; i < xs.Length; i++) {Unbox_UsedCommonSerialCode (out x[i], xs[i]);
}
}
}

}
