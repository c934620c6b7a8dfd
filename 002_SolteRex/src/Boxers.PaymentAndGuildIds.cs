/*
 * Converts small wrapper types (time values, payment, purchase, guild and social identifiers,
 * points and levels) to and from the generic boxed and decoded forms used by the rest of the
 * serializer. Every block follows one pattern. A single-value unbox reads one primitive with the
 * matching Unbox_long, Unbox_ulong, Unbox_uint, Unbox_int or Unbox_string helper and passes it to
 * the wrapper's constructor. An array unbox asks the IDecoded for its elements with UnboxArray and
 * decodes each one in index order. Boxing forwards the wrapper's Value to the Box overload for
 * that value's type, and array boxing maps every element through the named Box_X method into a new
 * object array.
 */
namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Sizes the result from the element count that UnboxArray reports, then fills slot i by
        /// decoding a[i] with the single-value Unbox_ServerTime overload, so order is kept. For
        /// example, three decoded elements give a ServerTime[3] whose entries come from a[0], a[1]
        /// and a[2]. Because x is an out parameter, the new array is visible to the caller before
        /// the loop runs, so an element that fails to decode leaves the later slots at their
        /// default value.
        /// </summary>
        public static void Unbox_ServerTime(out ServerTime[] x, IDecoded o) { var a = o.UnboxArray(); x = new ServerTime[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_ServerTime(out x[i], a[i]); }
        /// <summary>
        /// Carries no extra tagging of its own: the boxed form is whatever the Box overload for the
        /// type of Value produces, so a boxed ServerTime looks the same as its bare value.
        /// </summary>
        public static object Box(ServerTime x) { return Box(x.Value); }
        /// <summary>
        /// Select is lazy, so ToArray is what actually boxes each element. The result is always a
        /// new object[] of the same length, and an empty input gives an empty array. Each element
        /// goes through Box_ServerTime, so both paths box the same way.
        /// </summary>
        public static object Box(ServerTime[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ServerTime(y))); }
        public static object Box_ServerTime(ServerTime x) { return Box(x.Value); }
        public static object Box_ServerTime(ServerTime[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ServerTime(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// The value is read as a signed 64-bit long into a local first, because an out argument
        /// must be a variable, and is then wrapped. Negative counts therefore decode without error.
        /// </summary>
        public static void Unbox(out MilliSeconds x, IDecoded o) { long a; Unbox_long(out a, o); x = new MilliSeconds(a); }
        /// <summary>
        /// Delegates each element to the named Unbox_MilliSeconds, so the overloaded and named
        /// entry points decode an element the same way.
        /// </summary>
        public static void Unbox(out MilliSeconds[] x, IDecoded o) { var a = o.UnboxArray(); x = new MilliSeconds[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_MilliSeconds(out x[i], a[i]); }
        /// <summary>
        /// Has the same body as the overloaded Unbox for MilliSeconds. Callers can pick either
        /// name, so any change to how the long is read has to go into both.
        /// </summary>
        public static void Unbox_MilliSeconds(out MilliSeconds x, IDecoded o) { long a; Unbox_long(out a, o); x = new MilliSeconds(a); }
        public static void Unbox_MilliSeconds(out MilliSeconds[] x, IDecoded o) { var a = o.UnboxArray(); x = new MilliSeconds[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_MilliSeconds(out x[i], a[i]); }
        /// <summary>
        /// Boxes the long held in Value. Unboxing it again with Unbox(out MilliSeconds, ...)
        /// rebuilds an equal wrapper only if Unbox_long accepts what this Box overload emits.
        /// </summary>
        public static object Box(MilliSeconds x) { return Box(x.Value); }
        /// <summary>
        /// Maps through Box_MilliSeconds rather than this overload. For example, two elements
        /// holding 5 and 10 become an object[2] holding Box(5L)-style results in the same order.
        /// </summary>
        public static object Box(MilliSeconds[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_MilliSeconds(y))); }
        public static object Box_MilliSeconds(MilliSeconds x) { return Box(x.Value); }
        public static object Box_MilliSeconds(MilliSeconds[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_MilliSeconds(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads an unsigned 64-bit value, so the full ulong range fits in the wrapper and no
        /// negative value can come out of this path.
        /// </summary>
        public static void Unbox(out PaymentProcessUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PaymentProcessUID(a); }
        /// <summary>
        /// Loops by index over the decoded elements rather than using LINQ, so it writes straight
        /// into the preallocated typed array.
        /// </summary>
        public static void Unbox(out PaymentProcessUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentProcessUID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PaymentProcessUID(out x[i], a[i]); }
        /// <summary>
        /// Has the same body as the overloaded form above. The two must stay in step.
        /// </summary>
        public static void Unbox_PaymentProcessUID(out PaymentProcessUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PaymentProcessUID(a); }
        public static void Unbox_PaymentProcessUID(out PaymentProcessUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentProcessUID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PaymentProcessUID(out x[i], a[i]); }
        /// <summary>
        /// Forwards Value to the Box overload for its type, so the identifier travels as its plain
        /// number with no wrapper marker.
        /// </summary>
        public static object Box(PaymentProcessUID x) { return Box(x.Value); }
        /// <summary>
        /// Builds a fresh object[] whose length equals the input's. Boxing goes through the named
        /// Box_PaymentProcessUID.
        /// </summary>
        public static object Box(PaymentProcessUID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PaymentProcessUID(y))); }
        public static object Box_PaymentProcessUID(PaymentProcessUID x) { return Box(x.Value); }
        public static object Box_PaymentProcessUID(PaymentProcessUID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PaymentProcessUID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Decodes the identifier as an unsigned 64-bit value before wrapping it. The reader helper
        /// is the same one used for the guild and social identifiers below, so all of them share
        /// one encoding on the decoded side.
        /// </summary>
        public static void Unbox(out PaymentItemId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PaymentItemId(a); }
        /// <summary>
        /// Element i of the result always comes from element i of UnboxArray, so the order on the
        /// decoded side is kept exactly.
        /// </summary>
        public static void Unbox(out PaymentItemId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentItemId[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PaymentItemId(out x[i], a[i]); }
        public static void Unbox_PaymentItemId(out PaymentItemId x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PaymentItemId(a); }
        public static void Unbox_PaymentItemId(out PaymentItemId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PaymentItemId[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PaymentItemId(out x[i], a[i]); }
        /// <summary>
        /// Boxes the underlying ulong. Array boxing in the next two methods calls the named
        /// variant, which has the same body.
        /// </summary>
        public static object Box(PaymentItemId x) { return Box(x.Value); }
        public static object Box(PaymentItemId[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PaymentItemId(y))); }
        public static object Box_PaymentItemId(PaymentItemId x) { return Box(x.Value); }
        public static object Box_PaymentItemId(PaymentItemId[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PaymentItemId(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads a 32-bit unsigned value, unlike the 64-bit payment identifiers, so the decoded
        /// side must give something Unbox_uint accepts.
        /// </summary>
        public static void Unbox(out PurchaseLogSurrogateKey x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new PurchaseLogSurrogateKey(a); }
        /// <summary>
        /// Gives an array of length zero when UnboxArray reports no elements, and then no
        /// per-element decoding runs.
        /// </summary>
        public static void Unbox(out PurchaseLogSurrogateKey[] x, IDecoded o) { var a = o.UnboxArray(); x = new PurchaseLogSurrogateKey[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PurchaseLogSurrogateKey(out x[i], a[i]); }
        public static void Unbox_PurchaseLogSurrogateKey(out PurchaseLogSurrogateKey x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new PurchaseLogSurrogateKey(a); }
        public static void Unbox_PurchaseLogSurrogateKey(out PurchaseLogSurrogateKey[] x, IDecoded o) { var a = o.UnboxArray(); x = new PurchaseLogSurrogateKey[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PurchaseLogSurrogateKey(out x[i], a[i]); }
        /// <summary>
        /// Boxes Value through the overload for its own type, which keeps the 32-bit width in the
        /// boxed form where that overload preserves it.
        /// </summary>
        public static object Box(PurchaseLogSurrogateKey x) { return Box(x.Value); }
        public static object Box(PurchaseLogSurrogateKey[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PurchaseLogSurrogateKey(y))); }
        public static object Box_PurchaseLogSurrogateKey(PurchaseLogSurrogateKey x) { return Box(x.Value); }
        public static object Box_PurchaseLogSurrogateKey(PurchaseLogSurrogateKey[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PurchaseLogSurrogateKey(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Is the only block here built from a string. Whatever Unbox_string yields goes into the
        /// wrapper constructor unchanged, with no trimming or checks in this method.
        /// </summary>
        public static void Unbox(out PurchaseOrderId x, IDecoded o) { string a; Unbox_string(out a, o); x = new PurchaseOrderId(a); }
        /// <summary>
        /// Decodes each element as a string-backed order identifier in index order, writing into a
        /// new typed array.
        /// </summary>
        public static void Unbox(out PurchaseOrderId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PurchaseOrderId[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PurchaseOrderId(out x[i], a[i]); }
        public static void Unbox_PurchaseOrderId(out PurchaseOrderId x, IDecoded o) { string a; Unbox_string(out a, o); x = new PurchaseOrderId(a); }
        public static void Unbox_PurchaseOrderId(out PurchaseOrderId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PurchaseOrderId[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PurchaseOrderId(out x[i], a[i]); }
        /// <summary>
        /// Boxes the string held in Value, so the boxed order identifier is whatever the string Box
        /// overload returns.
        /// </summary>
        public static object Box(PurchaseOrderId x) { return Box(x.Value); }
        public static object Box(PurchaseOrderId[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PurchaseOrderId(y))); }
        public static object Box_PurchaseOrderId(PurchaseOrderId x) { return Box(x.Value); }
        public static object Box_PurchaseOrderId(PurchaseOrderId[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PurchaseOrderId(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads a signed 32-bit int, so negative point values decode as they are.
        /// </summary>
        public static void Unbox(out VLPoint x, IDecoded o) { int a; Unbox_int(out a, o); x = new VLPoint(a); }
        /// <summary>
        /// Works like the other array unboxers: the element count comes from UnboxArray, and each
        /// element is decoded by the named single-value method.
        /// </summary>
        public static void Unbox(out VLPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new VLPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_VLPoint(out x[i], a[i]); }
        public static void Unbox_VLPoint(out VLPoint x, IDecoded o) { int a; Unbox_int(out a, o); x = new VLPoint(a); }
        public static void Unbox_VLPoint(out VLPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new VLPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_VLPoint(out x[i], a[i]); }
        /// <summary>
        /// Boxes the int in Value, so round-tripping through Unbox keeps the sign.
        /// </summary>
        public static object Box(VLPoint x) { return Box(x.Value); }
        public static object Box(VLPoint[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_VLPoint(y))); }
        public static object Box_VLPoint(VLPoint x) { return Box(x.Value); }
        public static object Box_VLPoint(VLPoint[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_VLPoint(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Uses the same signed 32-bit reader as VLPoint. The two types differ only in their
        /// wrapper, not in how they are encoded.
        /// </summary>
        public static void Unbox(out GreetingPoint x, IDecoded o) { int a; Unbox_int(out a, o); x = new GreetingPoint(a); }
        /// <summary>
        /// Decodes the elements in order. Two decoded values, say 3 and 7, give a GreetingPoint[2]
        /// holding wrappers of 3 and 7.
        /// </summary>
        public static void Unbox(out GreetingPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new GreetingPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GreetingPoint(out x[i], a[i]); }
        public static void Unbox_GreetingPoint(out GreetingPoint x, IDecoded o) { int a; Unbox_int(out a, o); x = new GreetingPoint(a); }
        public static void Unbox_GreetingPoint(out GreetingPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new GreetingPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GreetingPoint(out x[i], a[i]); }
        /// <summary>
        /// Unwraps Value and boxes it as a plain int, matching the int reader used on the unbox
        /// side.
        /// </summary>
        public static object Box(GreetingPoint x) { return Box(x.Value); }
        public static object Box(GreetingPoint[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GreetingPoint(y))); }
        public static object Box_GreetingPoint(GreetingPoint x) { return Box(x.Value); }
        public static object Box_GreetingPoint(GreetingPoint[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GreetingPoint(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads the guild identifier as an unsigned 64-bit value and wraps it. The member, apply,
        /// invitation, history, notify, friend-request and contest identifiers below are read the
        /// same way.
        /// </summary>
        public static void Unbox(out GuildID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new GuildID(a); }
        /// <summary>
        /// Preallocates from the element count and fills by index. Each slot is decoded on its own,
        /// so no state is shared between elements.
        /// </summary>
        public static void Unbox(out GuildID[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildID(out x[i], a[i]); }
        public static void Unbox_GuildID(out GuildID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new GuildID(a); }
        public static void Unbox_GuildID(out GuildID[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildID(out x[i], a[i]); }
        /// <summary>
        /// Boxes the raw ulong. As a result, a boxed GuildID cannot be told apart from any other
        /// boxed ulong identifier.
        /// </summary>
        public static object Box(GuildID x) { return Box(x.Value); }
        public static object Box(GuildID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GuildID(y))); }
        public static object Box_GuildID(GuildID x) { return Box(x.Value); }
        public static object Box_GuildID(GuildID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GuildID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Wraps an unsigned 64-bit member identifier read by Unbox_ulong.
        /// </summary>
        public static void Unbox(out MemberID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new MemberID(a); }
        /// <summary>
        /// Uses the named single-value Unbox_MemberID for each element, so both array entry points
        /// give the same result.
        /// </summary>
        public static void Unbox(out MemberID[] x, IDecoded o) { var a = o.UnboxArray(); x = new MemberID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_MemberID(out x[i], a[i]); }
        public static void Unbox_MemberID(out MemberID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new MemberID(a); }
        public static void Unbox_MemberID(out MemberID[] x, IDecoded o) { var a = o.UnboxArray(); x = new MemberID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_MemberID(out x[i], a[i]); }
        public static object Box(MemberID x) { return Box(x.Value); }
        /// <summary>
        /// Maps through Box_MemberID and materializes with ToArray. Two members give an object[2]
        /// with their boxed values in the same order.
        /// </summary>
        public static object Box(MemberID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_MemberID(y))); }
        public static object Box_MemberID(MemberID x) { return Box(x.Value); }
        public static object Box_MemberID(MemberID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_MemberID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads the apply identifier as a ulong, the same as the other 64-bit identifiers in this
        /// class.
        /// </summary>
        public static void Unbox(out ApplyID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new ApplyID(a); }
        public static void Unbox(out ApplyID[] x, IDecoded o) { var a = o.UnboxArray(); x = new ApplyID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_ApplyID(out x[i], a[i]); }
        public static void Unbox_ApplyID(out ApplyID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new ApplyID(a); }
        public static void Unbox_ApplyID(out ApplyID[] x, IDecoded o) { var a = o.UnboxArray(); x = new ApplyID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_ApplyID(out x[i], a[i]); }
        /// <summary>
        /// Boxes Value only, so nothing in the boxed result records that it was an ApplyID.
        /// </summary>
        public static object Box(ApplyID x) { return Box(x.Value); }
        public static object Box(ApplyID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ApplyID(y))); }
        public static object Box_ApplyID(ApplyID x) { return Box(x.Value); }
        public static object Box_ApplyID(ApplyID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ApplyID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Unwraps nothing and validates nothing. The decoded ulong becomes the invitation
        /// identifier as it is.
        /// </summary>
        public static void Unbox(out InvitationID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new InvitationID(a); }
        public static void Unbox(out InvitationID[] x, IDecoded o) { var a = o.UnboxArray(); x = new InvitationID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_InvitationID(out x[i], a[i]); }
        public static void Unbox_InvitationID(out InvitationID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new InvitationID(a); }
        public static void Unbox_InvitationID(out InvitationID[] x, IDecoded o) { var a = o.UnboxArray(); x = new InvitationID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_InvitationID(out x[i], a[i]); }
        /// <summary>
        /// Forwards to the ulong Box overload through Value.
        /// </summary>
        public static object Box(InvitationID x) { return Box(x.Value); }
        public static object Box(InvitationID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_InvitationID(y))); }
        public static object Box_InvitationID(InvitationID x) { return Box(x.Value); }
        public static object Box_InvitationID(InvitationID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_InvitationID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Decodes the history identifier as a 64-bit unsigned value.
        /// </summary>
        public static void Unbox(out ActionHistoryID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new ActionHistoryID(a); }
        public static void Unbox(out ActionHistoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new ActionHistoryID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_ActionHistoryID(out x[i], a[i]); }
        public static void Unbox_ActionHistoryID(out ActionHistoryID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new ActionHistoryID(a); }
        public static void Unbox_ActionHistoryID(out ActionHistoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new ActionHistoryID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_ActionHistoryID(out x[i], a[i]); }
        public static object Box(ActionHistoryID x) { return Box(x.Value); }
        /// <summary>
        /// Boxes each element through Box_ActionHistoryID, so the array form is an object[] of
        /// boxed ulongs.
        /// </summary>
        public static object Box(ActionHistoryID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ActionHistoryID(y))); }
        public static object Box_ActionHistoryID(ActionHistoryID x) { return Box(x.Value); }
        public static object Box_ActionHistoryID(ActionHistoryID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ActionHistoryID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads the notification identifier with the same unsigned 64-bit helper.
        /// </summary>
        public static void Unbox(out NotifyID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new NotifyID(a); }
        public static void Unbox(out NotifyID[] x, IDecoded o) { var a = o.UnboxArray(); x = new NotifyID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_NotifyID(out x[i], a[i]); }
        public static void Unbox_NotifyID(out NotifyID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new NotifyID(a); }
        public static void Unbox_NotifyID(out NotifyID[] x, IDecoded o) { var a = o.UnboxArray(); x = new NotifyID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_NotifyID(out x[i], a[i]); }
        /// <summary>
        /// Boxes the underlying ulong, so it round-trips through Unbox as long as the helper
        /// accepts that form.
        /// </summary>
        public static object Box(NotifyID x) { return Box(x.Value); }
        public static object Box(NotifyID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_NotifyID(y))); }
        public static object Box_NotifyID(NotifyID x) { return Box(x.Value); }
        public static object Box_NotifyID(NotifyID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_NotifyID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Wraps the ulong read from the decoded value as a friend-request identifier.
        /// </summary>
        public static void Unbox(out FriendRequestID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new FriendRequestID(a); }
        public static void Unbox(out FriendRequestID[] x, IDecoded o) { var a = o.UnboxArray(); x = new FriendRequestID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_FriendRequestID(out x[i], a[i]); }
        public static void Unbox_FriendRequestID(out FriendRequestID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new FriendRequestID(a); }
        public static void Unbox_FriendRequestID(out FriendRequestID[] x, IDecoded o) { var a = o.UnboxArray(); x = new FriendRequestID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_FriendRequestID(out x[i], a[i]); }
        public static object Box(FriendRequestID x) { return Box(x.Value); }
        /// <summary>
        /// Keeps the input length and order in the new object[] that ToArray builds.
        /// </summary>
        public static object Box(FriendRequestID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_FriendRequestID(y))); }
        public static object Box_FriendRequestID(FriendRequestID x) { return Box(x.Value); }
        public static object Box_FriendRequestID(FriendRequestID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_FriendRequestID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads the contest identifier as an unsigned 64-bit value before wrapping it.
        /// </summary>
        public static void Unbox(out PvPContestUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PvPContestUID(a); }
        public static void Unbox(out PvPContestUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PvPContestUID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PvPContestUID(out x[i], a[i]); }
        public static void Unbox_PvPContestUID(out PvPContestUID x, IDecoded o) { ulong a; Unbox_ulong(out a, o); x = new PvPContestUID(a); }
        public static void Unbox_PvPContestUID(out PvPContestUID[] x, IDecoded o) { var a = o.UnboxArray(); x = new PvPContestUID[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_PvPContestUID(out x[i], a[i]); }
        /// <summary>
        /// Boxes Value with the ulong overload, so the boxed form is the bare number.
        /// </summary>
        public static object Box(PvPContestUID x) { return Box(x.Value); }
        public static object Box(PvPContestUID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PvPContestUID(y))); }
        public static object Box_PvPContestUID(PvPContestUID x) { return Box(x.Value); }
        public static object Box_PvPContestUID(PvPContestUID[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_PvPContestUID(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Uses the 32-bit unsigned reader, so a decoded level above the uint range is left to
        /// Unbox_uint to handle.
        /// </summary>
        public static void Unbox(out GuildLevel x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GuildLevel(a); }
        public static void Unbox(out GuildLevel[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildLevel[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildLevel(out x[i], a[i]); }
        /// <summary>
        /// Has the same body as the overloaded GuildLevel unboxer. Keep both in step if the reader
        /// changes.
        /// </summary>
        public static void Unbox_GuildLevel(out GuildLevel x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GuildLevel(a); }
        public static void Unbox_GuildLevel(out GuildLevel[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildLevel[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildLevel(out x[i], a[i]); }
        /// <summary>
        /// Boxes the uint in Value, giving the same shape as the other uint-backed wrappers here.
        /// </summary>
        public static object Box(GuildLevel x) { return Box(x.Value); }
        public static object Box(GuildLevel[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GuildLevel(y))); }
        public static object Box_GuildLevel(GuildLevel x) { return Box(x.Value); }
        public static object Box_GuildLevel(GuildLevel[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GuildLevel(y))); }
    }
    public static partial class Boxers
    {
        /// <summary>
        /// Reads guild points as a 32-bit unsigned value, so the points cannot be negative on this
        /// path.
        /// </summary>
        public static void Unbox(out GuildPoint x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GuildPoint(a); }
        /// <summary>
        /// Fills a new GuildPoint array in index order from the elements reported by UnboxArray.
        /// </summary>
        public static void Unbox(out GuildPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildPoint(out x[i], a[i]); }
        public static void Unbox_GuildPoint(out GuildPoint x, IDecoded o) { uint a; Unbox_uint(out a, o); x = new GuildPoint(a); }
        public static void Unbox_GuildPoint(out GuildPoint[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildPoint[a.Length]; for (int i = 0; i < a.Length; ++i) Unbox_GuildPoint(out x[i], a[i]); }
        /// <summary>
        /// Boxes the uint held in Value.
        /// </summary>
        public static object Box(GuildPoint x) { return Box(x.Value); }
        /// <summary>
        /// Boxes each element through Box_GuildPoint and gathers the results into a new object[] of
        /// the same length. An empty input gives an empty array.
        /// </summary>
        public static object Box(GuildPoint[] x) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_GuildPoint(y))); }
    }
}
