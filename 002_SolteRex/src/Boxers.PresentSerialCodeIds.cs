/*
 * Converts single-value wrapper types (gacha weight and price ids, present fields, serial-code
 * fields and login-bonus fields) to and from the object form used by Boxers and the IDecoded
 * decoder. Each Unbox reads the primitive through the matching Unbox_uint, Unbox_ulong,
 * Unbox_string or Unbox_byte call and wraps it with the type's constructor. Each Box unwraps Value
 * and passes it to the Box overload for that primitive. Array forms apply the single-value form to
 * every element in order. None of the methods here keeps state, so they can be called in any
 * order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Boxes every GachaGroupId in order and returns an object[] of the same length. ToArray
		/// runs the lazy Select at once, so later edits to the input array do not reach the result.
		/// A null array makes Select throw ArgumentNullException, and an empty one gives an empty
		/// object[].
		/// </summary>
		public static object Box(GachaGroupId[] x) => x.Select(y => Box_GachaGroupId(y)).ToArray();
		/// <summary>
		/// Unwraps the id and lets overload resolution on the type of Value pick the primitive Box
		/// overload, so the boxed result holds only the inner value, not the wrapper.
		/// </summary>
		public static object Box_GachaGroupId(GachaGroupId x) => Box(x.Value);
		/// <summary>
		/// Gives the same result as Box(GachaGroupId[]); both send each element through the
		/// single-value Box_GachaGroupId.
		/// </summary>
		public static object Box_GachaGroupId(GachaGroupId[] x) => x.Select(y => Box_GachaGroupId(y)).ToArray();
		/// <summary>
		/// Reads the decoded node as a uint and wraps it in a new GachaItemWeightId. Every scalar
		/// Unbox in this class follows this shape, differing only in which primitive reader it
		/// calls.
		/// </summary>
		public static void Unbox(out GachaItemWeightId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaItemWeightId(a); }
		/// <summary>
		/// Asks the node for its elements with UnboxArray, allocates a result of exactly that
		/// length and fills slot i from element i, so order and count are kept. For example, a
		/// decoded list of three entries yields a GachaItemWeightId[3]. The call
		/// Unbox_GachaItemWeightId(out x[i], ...) binds to the single-value overload because x[i]
		/// is one GachaItemWeightId, not an array.
		/// </summary>
		public static void Unbox(out GachaItemWeightId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaItemWeightId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaItemWeightId(out x[i], a[i]); }
		/// <summary>
		/// Has the same body as Unbox(out GachaItemWeightId, IDecoded); this named form is the one
		/// the array loops call for each element.
		/// </summary>
		public static void Unbox_GachaItemWeightId(out GachaItemWeightId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaItemWeightId(a); }
		/// <summary>
		/// Named counterpart of the array Unbox above, with the same slot-by-slot fill. An empty
		/// decoded list gives a zero-length array, not null.
		/// </summary>
		public static void Unbox_GachaItemWeightId(out GachaItemWeightId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaItemWeightId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaItemWeightId(out x[i], a[i]); }
		/// <summary>
		/// The result depends only on Value, so two ids holding equal values box the same way.
		/// </summary>
		public static object Box(GachaItemWeightId x) => Box(x.Value);
		/// <summary>
		/// Box_GachaItemWeightId(y) resolves to the single-value overload because y is one element.
		/// For example, an input of two ids gives an object[] of two entries, each being what the
		/// primitive Box returns for that id's Value.
		/// </summary>
		public static object Box(GachaItemWeightId[] x) => x.Select(y => Box_GachaItemWeightId(y)).ToArray();
		public static object Box_GachaItemWeightId(GachaItemWeightId x) => Box(x.Value);
		/// <summary>
		/// Named array form; it returns the same object[] contents as Box(GachaItemWeightId[]).
		/// </summary>
		public static object Box_GachaItemWeightId(GachaItemWeightId[] x) => x.Select(y => Box_GachaItemWeightId(y)).ToArray();
		/// <summary>
		/// GachaEffectWeightId is read as a uint, the same primitive as the item weight id. The two
		/// remain distinct types after unboxing, so the compiler rejects passing one where the
		/// other is expected.
		/// </summary>
		public static void Unbox(out GachaEffectWeightId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaEffectWeightId(a); }
		/// <summary>
		/// Fills the result slot by slot from the UnboxArray elements. An exception from any
		/// element stops the loop and propagates to the caller.
		/// </summary>
		public static void Unbox(out GachaEffectWeightId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaEffectWeightId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaEffectWeightId(out x[i], a[i]); }
		public static void Unbox_GachaEffectWeightId(out GachaEffectWeightId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaEffectWeightId(a); }
		public static void Unbox_GachaEffectWeightId(out GachaEffectWeightId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaEffectWeightId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaEffectWeightId(out x[i], a[i]); }
		public static object Box(GachaEffectWeightId x) => Box(x.Value);
		/// <summary>
		/// Boxes each effect weight id through Box_GachaEffectWeightId, keeping input order and
		/// length.
		/// </summary>
		public static object Box(GachaEffectWeightId[] x) => x.Select(y => Box_GachaEffectWeightId(y)).ToArray();
		public static object Box_GachaEffectWeightId(GachaEffectWeightId x) => Box(x.Value);
		public static object Box_GachaEffectWeightId(GachaEffectWeightId[] x) => x.Select(y => Box_GachaEffectWeightId(y)).ToArray();
		/// <summary>
		/// GachaPriceId is read as a uint and wrapped without any further check in this method.
		/// </summary>
		public static void Unbox(out GachaPriceId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaPriceId(a); }
		/// <summary>
		/// Uses the same element-by-element fill as the other array Unbox methods; a list of n
		/// decoded entries yields n prices, in decoded order.
		/// </summary>
		public static void Unbox(out GachaPriceId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaPriceId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaPriceId(out x[i], a[i]); }
		public static void Unbox_GachaPriceId(out GachaPriceId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GachaPriceId(a); }
		public static void Unbox_GachaPriceId(out GachaPriceId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GachaPriceId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GachaPriceId(out x[i], a[i]); }
		/// <summary>
		/// Passes the uint-typed constructor's wrapped Value on to the primitive Box overload.
		/// </summary>
		public static object Box(GachaPriceId x) => Box(x.Value);
		public static object Box(GachaPriceId[] x) => x.Select(y => Box_GachaPriceId(y)).ToArray();
		public static object Box_GachaPriceId(GachaPriceId x) => Box(x.Value);
		public static object Box_GachaPriceId(GachaPriceId[] x) => x.Select(y => Box_GachaPriceId(y)).ToArray();
		/// <summary>
		/// PresentUID is read through Unbox_ulong, a 64-bit unsigned value, unlike the uint ids
		/// above. Its constructor takes the ulong exactly as read, with no narrowing.
		/// </summary>
		public static void Unbox(out PresentUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PresentUID(a); }
		/// <summary>
		/// Each element goes through Unbox_PresentUID, so every item of the decoded list must be
		/// readable as a ulong for the array to unbox.
		/// </summary>
		public static void Unbox(out PresentUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentUID[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentUID(out x[i], a[i]); }
		public static void Unbox_PresentUID(out PresentUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PresentUID(a); }
		public static void Unbox_PresentUID(out PresentUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentUID[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentUID(out x[i], a[i]); }
		/// <summary>
		/// Hands the 64-bit Value to the matching Box overload, so boxing never passes through a
		/// uint.
		/// </summary>
		public static object Box(PresentUID x) => Box(x.Value);
		public static object Box(PresentUID[] x) => x.Select(y => Box_PresentUID(y)).ToArray();
		public static object Box_PresentUID(PresentUID x) => Box(x.Value);
		public static object Box_PresentUID(PresentUID[] x) => x.Select(y => Box_PresentUID(y)).ToArray();
		/// <summary>
		/// PresentState is read as a string and wrapped as it is. This method adds no check on the
		/// content, so whatever string the reader returns becomes the state.
		/// </summary>
		public static void Unbox(out PresentState x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentState(a); }
		public static void Unbox(out PresentState[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentState[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentState(out x[i], a[i]); }
		public static void Unbox_PresentState(out PresentState x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentState(a); }
		public static void Unbox_PresentState(out PresentState[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentState[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentState(out x[i], a[i]); }
		/// <summary>
		/// Passes the string Value to the string Box overload.
		/// </summary>
		public static object Box(PresentState x) => Box(x.Value);
		public static object Box(PresentState[] x) => x.Select(y => Box_PresentState(y)).ToArray();
		public static object Box_PresentState(PresentState x) => Box(x.Value);
		public static object Box_PresentState(PresentState[] x) => x.Select(y => Box_PresentState(y)).ToArray();
		/// <summary>
		/// PresentType is read as a string, the same way as PresentState, but it yields a separate
		/// wrapper type.
		/// </summary>
		public static void Unbox(out PresentType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentType(a); }
		public static void Unbox(out PresentType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentType(out x[i], a[i]); }
		public static void Unbox_PresentType(out PresentType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentType(a); }
		public static void Unbox_PresentType(out PresentType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentType(out x[i], a[i]); }
		/// <summary>
		/// Boxes through the string overload, like the other string-backed wrappers in this class.
		/// </summary>
		public static object Box(PresentType x) => Box(x.Value);
		public static object Box(PresentType[] x) => x.Select(y => Box_PresentType(y)).ToArray();
		public static object Box_PresentType(PresentType x) => Box(x.Value);
		public static object Box_PresentType(PresentType[] x) => x.Select(y => Box_PresentType(y)).ToArray();
		/// <summary>
		/// PresentSenderType is read as a string, while PresentSenderID further down is a uint. The
		/// two sender fields therefore go through different primitive readers.
		/// </summary>
		public static void Unbox(out PresentSenderType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentSenderType(a); }
		public static void Unbox(out PresentSenderType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentSenderType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentSenderType(out x[i], a[i]); }
		public static void Unbox_PresentSenderType(out PresentSenderType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PresentSenderType(a); }
		public static void Unbox_PresentSenderType(out PresentSenderType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentSenderType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentSenderType(out x[i], a[i]); }
		/// <summary>
		/// Unwraps the string Value and boxes it through the string overload.
		/// </summary>
		public static object Box(PresentSenderType x) => Box(x.Value);
		public static object Box(PresentSenderType[] x) => x.Select(y => Box_PresentSenderType(y)).ToArray();
		public static object Box_PresentSenderType(PresentSenderType x) => Box(x.Value);
		public static object Box_PresentSenderType(PresentSenderType[] x) => x.Select(y => Box_PresentSenderType(y)).ToArray();
		/// <summary>
		/// PresentSenderID is read through Unbox_uint and wrapped.
		/// </summary>
		public static void Unbox(out PresentSenderID x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new PresentSenderID(a); }
		public static void Unbox(out PresentSenderID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentSenderID[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentSenderID(out x[i], a[i]); }
		public static void Unbox_PresentSenderID(out PresentSenderID x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new PresentSenderID(a); }
		public static void Unbox_PresentSenderID(out PresentSenderID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PresentSenderID[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PresentSenderID(out x[i], a[i]); }
		/// <summary>
		/// Boxes the sender id's uint Value; an array of ids boxes to an object[] holding one entry
		/// per id.
		/// </summary>
		public static object Box(PresentSenderID x) => Box(x.Value);
		public static object Box(PresentSenderID[] x) => x.Select(y => Box_PresentSenderID(y)).ToArray();
		public static object Box_PresentSenderID(PresentSenderID x) => Box(x.Value);
		public static object Box_PresentSenderID(PresentSenderID[] x) => x.Select(y => Box_PresentSenderID(y)).ToArray();
		/// <summary>
		/// PaymentItemType is read as a string and wrapped with no check in this method.
		/// </summary>
		public static void Unbox(out PaymentItemType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PaymentItemType(a); }
		public static void Unbox(out PaymentItemType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentItemType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PaymentItemType(out x[i], a[i]); }
		public static void Unbox_PaymentItemType(out PaymentItemType x, IDecoded o) { string a; Unbox_string(out a, o); x = new PaymentItemType(a); }
		public static void Unbox_PaymentItemType(out PaymentItemType[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentItemType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_PaymentItemType(out x[i], a[i]); }
		/// <summary>
		/// Boxes the string Value of the payment item type.
		/// </summary>
		public static object Box(PaymentItemType x) => Box(x.Value);
		public static object Box(PaymentItemType[] x) => x.Select(y => Box_PaymentItemType(y)).ToArray();
		public static object Box_PaymentItemType(PaymentItemType x) => Box(x.Value);
		public static object Box_PaymentItemType(PaymentItemType[] x) => x.Select(y => Box_PaymentItemType(y)).ToArray();
		/// <summary>
		/// TicketName is read as a string; the decoded text is stored unchanged by this method.
		/// </summary>
		public static void Unbox(out TicketName x, IDecoded o) { string a; Unbox_string(out a, o); x = new TicketName(a); }
		public static void Unbox(out TicketName[] x, IDecoded o) { var a = o.UnboxArray(); x = new TicketName[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_TicketName(out x[i], a[i]); }
		public static void Unbox_TicketName(out TicketName x, IDecoded o) { string a; Unbox_string(out a, o); x = new TicketName(a); }
		public static void Unbox_TicketName(out TicketName[] x, IDecoded o) { var a = o.UnboxArray(); x = new TicketName[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_TicketName(out x[i], a[i]); }
		/// <summary>
		/// Boxes the ticket name's string Value.
		/// </summary>
		public static object Box(TicketName x) => Box(x.Value);
		public static object Box(TicketName[] x) => x.Select(y => Box_TicketName(y)).ToArray();
		public static object Box_TicketName(TicketName x) => Box(x.Value);
		public static object Box_TicketName(TicketName[] x) => x.Select(y => Box_TicketName(y)).ToArray();
		/// <summary>
		/// SerialCodeId is read as a ulong, while SerialCode below is a string, so the numeric id
		/// and the code text use different readers.
		/// </summary>
		public static void Unbox(out SerialCodeId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new SerialCodeId(a); }
		public static void Unbox(out SerialCodeId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeId(out x[i], a[i]); }
		public static void Unbox_SerialCodeId(out SerialCodeId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new SerialCodeId(a); }
		public static void Unbox_SerialCodeId(out SerialCodeId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeId(out x[i], a[i]); }
		/// <summary>
		/// Boxes the 64-bit Value of the serial code id.
		/// </summary>
		public static object Box(SerialCodeId x) => Box(x.Value);
		public static object Box(SerialCodeId[] x) => x.Select(y => Box_SerialCodeId(y)).ToArray();
		public static object Box_SerialCodeId(SerialCodeId x) => Box(x.Value);
		public static object Box_SerialCodeId(SerialCodeId[] x) => x.Select(y => Box_SerialCodeId(y)).ToArray();
		/// <summary>
		/// SerialCode is read as a string and wrapped as it is; this method does not trim or
		/// validate the text.
		/// </summary>
		public static void Unbox(out SerialCode x, IDecoded o) { string a; Unbox_string(out a, o); x = new SerialCode(a); }
		public static void Unbox(out SerialCode[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCode[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCode(out x[i], a[i]); }
		public static void Unbox_SerialCode(out SerialCode x, IDecoded o) { string a; Unbox_string(out a, o); x = new SerialCode(a); }
		public static void Unbox_SerialCode(out SerialCode[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCode[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCode(out x[i], a[i]); }
		/// <summary>
		/// Boxes the code text through the string overload.
		/// </summary>
		public static object Box(SerialCode x) => Box(x.Value);
		public static object Box(SerialCode[] x) => x.Select(y => Box_SerialCode(y)).ToArray();
		public static object Box_SerialCode(SerialCode x) => Box(x.Value);
		public static object Box_SerialCode(SerialCode[] x) => x.Select(y => Box_SerialCode(y)).ToArray();
		/// <summary>
		/// SerialCodeFailureCount is read through Unbox_byte, so the wrapped count is held in a
		/// byte whose range is 0 to 255.
		/// </summary>
		public static void Unbox(out SerialCodeFailureCount x, IDecoded o) { byte a; Unbox_byte(out a, o); x = new SerialCodeFailureCount(a); }
		/// <summary>
		/// Each element is read as a byte in the same way, so a decoded list of two entries gives a
		/// SerialCodeFailureCount[2].
		/// </summary>
		public static void Unbox(out SerialCodeFailureCount[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeFailureCount[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeFailureCount(out x[i], a[i]); }
		public static void Unbox_SerialCodeFailureCount(out SerialCodeFailureCount x, IDecoded o) { byte a; Unbox_byte(out a, o); x = new SerialCodeFailureCount(a); }
		public static void Unbox_SerialCodeFailureCount(out SerialCodeFailureCount[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeFailureCount[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeFailureCount(out x[i], a[i]); }
		/// <summary>
		/// Passes the byte Value to the byte Box overload.
		/// </summary>
		public static object Box(SerialCodeFailureCount x) => Box(x.Value);
		public static object Box(SerialCodeFailureCount[] x) => x.Select(y => Box_SerialCodeFailureCount(y)).ToArray();
		public static object Box_SerialCodeFailureCount(SerialCodeFailureCount x) => Box(x.Value);
		public static object Box_SerialCodeFailureCount(SerialCodeFailureCount[] x) => x.Select(y => Box_SerialCodeFailureCount(y)).ToArray();
		/// <summary>
		/// SerialCodeType is read as a string and wrapped.
		/// </summary>
		public static void Unbox(out SerialCodeType x, IDecoded o) { string a; Unbox_string(out a, o); x = new SerialCodeType(a); }
		public static void Unbox(out SerialCodeType[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeType(out x[i], a[i]); }
		public static void Unbox_SerialCodeType(out SerialCodeType x, IDecoded o) { string a; Unbox_string(out a, o); x = new SerialCodeType(a); }
		public static void Unbox_SerialCodeType(out SerialCodeType[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeType(out x[i], a[i]); }
		/// <summary>
		/// Boxes the string Value of the serial code type.
		/// </summary>
		public static object Box(SerialCodeType x) => Box(x.Value);
		public static object Box(SerialCodeType[] x) => x.Select(y => Box_SerialCodeType(y)).ToArray();
		public static object Box_SerialCodeType(SerialCodeType x) => Box(x.Value);
		public static object Box_SerialCodeType(SerialCodeType[] x) => x.Select(y => Box_SerialCodeType(y)).ToArray();
		/// <summary>
		/// SerialCodeRewardId is read as a ulong, matching SerialCodeId in width.
		/// </summary>
		public static void Unbox(out SerialCodeRewardId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new SerialCodeRewardId(a); }
		public static void Unbox(out SerialCodeRewardId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeRewardId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeRewardId(out x[i], a[i]); }
		public static void Unbox_SerialCodeRewardId(out SerialCodeRewardId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new SerialCodeRewardId(a); }
		public static void Unbox_SerialCodeRewardId(out SerialCodeRewardId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SerialCodeRewardId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SerialCodeRewardId(out x[i], a[i]); }
		/// <summary>
		/// Boxes the reward id's 64-bit Value.
		/// </summary>
		public static object Box(SerialCodeRewardId x) => Box(x.Value);
		public static object Box(SerialCodeRewardId[] x) => x.Select(y => Box_SerialCodeRewardId(y)).ToArray();
		public static object Box_SerialCodeRewardId(SerialCodeRewardId x) => Box(x.Value);
		public static object Box_SerialCodeRewardId(SerialCodeRewardId[] x) => x.Select(y => Box_SerialCodeRewardId(y)).ToArray();
		/// <summary>
		/// LoginBonusGroup is read as a string, while LoginBonusId below is a uint, so the group
		/// and the id use different readers.
		/// </summary>
		public static void Unbox(out LoginBonusGroup x, IDecoded o) { string a; Unbox_string(out a, o); x = new LoginBonusGroup(a); }
		public static void Unbox(out LoginBonusGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new LoginBonusGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_LoginBonusGroup(out x[i], a[i]); }
		public static void Unbox_LoginBonusGroup(out LoginBonusGroup x, IDecoded o) { string a; Unbox_string(out a, o); x = new LoginBonusGroup(a); }
		public static void Unbox_LoginBonusGroup(out LoginBonusGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new LoginBonusGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_LoginBonusGroup(out x[i], a[i]); }
		/// <summary>
		/// Boxes the group's string Value.
		/// </summary>
		public static object Box(LoginBonusGroup x) => Box(x.Value);
		public static object Box(LoginBonusGroup[] x) => x.Select(y => Box_LoginBonusGroup(y)).ToArray();
		public static object Box_LoginBonusGroup(LoginBonusGroup x) => Box(x.Value);
		public static object Box_LoginBonusGroup(LoginBonusGroup[] x) => x.Select(y => Box_LoginBonusGroup(y)).ToArray();
		/// <summary>
		/// LoginBonusId is read through Unbox_uint and wrapped.
		/// </summary>
		public static void Unbox(out LoginBonusId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new LoginBonusId(a); }
		public static void Unbox(out LoginBonusId[] x, IDecoded o) { var a = o.UnboxArray(); x = new LoginBonusId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_LoginBonusId(out x[i], a[i]); }
		public static void Unbox_LoginBonusId(out LoginBonusId x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new LoginBonusId(a); }
		public static void Unbox_LoginBonusId(out LoginBonusId[] x, IDecoded o) { var a = o.UnboxArray(); x = new LoginBonusId[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_LoginBonusId(out x[i], a[i]); }
		public static object Box(LoginBonusId x) => Box(x.Value);
		/// <summary>
		/// Boxes each login bonus id through Box_LoginBonusId, keeping order and length in the
		/// resulting object[].
		/// </summary>
		public static object Box(LoginBonusId[] x) => x.Select(y => Box_LoginBonusId(y)).ToArray();
		/// <summary>
		/// This named single-value form is what Box(LoginBonusId[]) calls for each element, and it
		/// gives the same result as Box(LoginBonusId).
		/// </summary>
		public static object Box_LoginBonusId(LoginBonusId x) => Box(x.Value);
	}

}
