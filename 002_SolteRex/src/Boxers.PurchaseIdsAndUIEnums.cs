/*
 * Converts purchase identifier wrappers and a set of enums between their typed form and a decoded
 * or boxed object form, for single values and arrays. The wrappers for transaction id, device
 * type, signature and order are read with Unbox_string, and the device-kind wrapper with
 * Unbox_sbyte; each is boxed by passing its Value to another Box overload. Enums are read by
 * casting o.UnboxInt() and written as plain boxed ints. Every array unboxer calls UnboxArray,
 * allocates a result of the same length and fills each slot through the name-suffixed single-value
 * unboxer, so arrays and single values share one conversion path.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Asks o for its encoded elements, sizes x to match, then fills each slot through the
        /// single-value Unbox_PuClOrderId. Passing out x[i] writes straight into the array. Because
        /// x is an out parameter, it is assigned before the loop. If a later element throws, the
        /// caller's variable already holds the partly filled array, with the remaining slots left
        /// at their default. An empty encoded array yields a zero-length array.
        /// </summary>
        public static void Unbox_PuClOrderId(out PuClOrderId[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClOrderId[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClOrderId(out x[i], a[i]);
        }
        /// <summary>
        /// Only the wrapped Value is boxed, so the boxed form carries no trace of the wrapper type.
        /// The receiving side has to know to rebuild a PuClOrderId from the raw value.
        /// </summary>
        public static object Box(PuClOrderId x)
        {
            return Box(x.Value);
        }
        public static object Box(PuClOrderId[] x)
        {
            // Projects each element through Box_PuClOrderId into a new object[] of the same length
            // and order. A null array makes LINQ Select throw ArgumentNullException, and an empty
            // one gives an empty object[].
            return x.Select(y => Box_PuClOrderId(y)).ToArray();
        }
        /// <summary>
        /// Same result as the Box(PuClOrderId) overload. It exists under a distinct name so a
        /// caller can pick it by type name instead of by overload resolution.
        /// </summary>
        public static object Box_PuClOrderId(PuClOrderId x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Gives the same output as Box(PuClOrderId[]). Both route each element through
        /// Box_PuClOrderId, so a change there affects both.
        /// </summary>
        public static object Box_PuClOrderId(PuClOrderId[] x)
        {
            return x.Select(y => Box_PuClOrderId(y)).ToArray();
        }

        /// <summary>
        /// Reads the encoded value as a string, then wraps it. The inner braces only limit the
        /// scope of the temporary v. The result is the wrapper around whatever Unbox_string
        /// produced, with no check made here.
        /// </summary>
        public static void Unbox(out PuClTransactionId x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClTransactionId(v);}
        }
        /// <summary>
        /// Uses the same allocate-then-fill pattern as the other array unboxers and delegates each
        /// element to Unbox_PuClTransactionId. A decode failure on element i leaves earlier slots
        /// filled and later ones default.
        /// </summary>
        public static void Unbox(out PuClTransactionId[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClTransactionId[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClTransactionId(out x[i], a[i]);
        }
        /// <summary>
        /// Body is identical to the overloaded Unbox for a single PuClTransactionId. The two must
        /// be changed together, or the overloaded and named paths would decode differently.
        /// </summary>
        public static void Unbox_PuClTransactionId(out PuClTransactionId x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClTransactionId(v);}
        }
        /// <summary>
        /// Duplicates the overloaded array Unbox for transaction ids. Both loop over UnboxArray's
        /// elements and call the named single-value unboxer.
        /// </summary>
        public static void Unbox_PuClTransactionId(out PuClTransactionId[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClTransactionId[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClTransactionId(out x[i], a[i]);
        }
        /// <summary>
        /// Boxes the inner Value, so a transaction id and a bare string are indistinguishable once
        /// boxed.
        /// </summary>
        public static object Box(PuClTransactionId x)
        {
            return Box(x.Value);
        }
        public static object Box(PuClTransactionId[] x)
        {
            // Builds an object[] by boxing each id with Box_PuClTransactionId. Output length
            // always equals input length.
            return x.Select(y => Box_PuClTransactionId(y)).ToArray();
        }
        /// <summary>
        /// Same behaviour as Box(PuClTransactionId); reachable by name.
        /// </summary>
        public static object Box_PuClTransactionId(PuClTransactionId x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Same projection as Box(PuClTransactionId[]).
        /// </summary>
        public static object Box_PuClTransactionId(PuClTransactionId[] x)
        {
            return x.Select(y => Box_PuClTransactionId(y)).ToArray();
        }

        /// <summary>
        /// Decodes a string and wraps it as a PuClDeviceType, in the same way as the transaction-id
        /// reader.
        /// </summary>
        public static void Unbox(out PuClDeviceType x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClDeviceType(v);}
        }
        /// <summary>
        /// Allocates one slot per encoded element and fills them in order. An empty encoded array
        /// yields an empty PuClDeviceType[].
        /// </summary>
        public static void Unbox(out PuClDeviceType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClDeviceType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClDeviceType(out x[i], a[i]);
        }
        /// <summary>
        /// Duplicate of the overloaded single-value device-type unboxer; the array readers call
        /// this named form.
        /// </summary>
        public static void Unbox_PuClDeviceType(out PuClDeviceType x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClDeviceType(v);}
        }
        /// <summary>
        /// Same loop as the overloaded array version. Keep both in step.
        /// </summary>
        public static void Unbox_PuClDeviceType(out PuClDeviceType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClDeviceType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClDeviceType(out x[i], a[i]);
        }
        /// <summary>
        /// Device type boxes to its inner Value only.
        /// </summary>
        public static object Box(PuClDeviceType x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Each element goes through Box_PuClDeviceType, giving a new object[] in input order.
        /// </summary>
        public static object Box(PuClDeviceType[] x)
        {
            return x.Select(y => Box_PuClDeviceType(y)).ToArray();
        }
        /// <summary>
        /// Named form of the device-type boxer; result matches Box(PuClDeviceType).
        /// </summary>
        public static object Box_PuClDeviceType(PuClDeviceType x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Named array form; identical to Box(PuClDeviceType[]).
        /// </summary>
        public static object Box_PuClDeviceType(PuClDeviceType[] x)
        {
            return x.Select(y => Box_PuClDeviceType(y)).ToArray();
        }

        /// <summary>
        /// Unlike the other wrappers here, this one is read through Unbox_sbyte. The wrapper is
        /// built from a signed byte, so its value lies in −128 to 127. How out-of-range encoded
        /// numbers are treated is decided by Unbox_sbyte, not here.
        /// </summary>
        public static void Unbox(out PuClDeviceKind x, IDecoded o)
        {
            {sbyte v; Unbox_sbyte(out v, o); x = new PuClDeviceKind(v);}
        }
        /// <summary>
        /// Array of device kinds: one sbyte-backed wrapper per encoded element, filled through
        /// Unbox_PuClDeviceKind.
        /// </summary>
        public static void Unbox(out PuClDeviceKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClDeviceKind[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClDeviceKind(out x[i], a[i]);
        }
        /// <summary>
        /// Same sbyte read as the overloaded Unbox above. Changing the backing type means changing
        /// both.
        /// </summary>
        public static void Unbox_PuClDeviceKind(out PuClDeviceKind x, IDecoded o)
        {
            {sbyte v; Unbox_sbyte(out v, o); x = new PuClDeviceKind(v);}
        }
        /// <summary>
        /// Named array reader, identical in effect to the overloaded one.
        /// </summary>
        public static void Unbox_PuClDeviceKind(out PuClDeviceKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClDeviceKind[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClDeviceKind(out x[i], a[i]);
        }
        /// <summary>
        /// Boxes x.Value, so the object produced is whatever the Box overload for that value's type
        /// returns, not the wrapper.
        /// </summary>
        public static object Box(PuClDeviceKind x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Projects each device kind through Box_PuClDeviceKind into an object[].
        /// </summary>
        public static object Box(PuClDeviceKind[] x)
        {
            return x.Select(y => Box_PuClDeviceKind(y)).ToArray();
        }
        /// <summary>
        /// Named single-value form; same output as Box(PuClDeviceKind).
        /// </summary>
        public static object Box_PuClDeviceKind(PuClDeviceKind x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Named array form of the device-kind boxer.
        /// </summary>
        public static object Box_PuClDeviceKind(PuClDeviceKind[] x)
        {
            return x.Select(y => Box_PuClDeviceKind(y)).ToArray();
        }

        /// <summary>
        /// Reads a string and wraps it as a PuClGooglePlaySignature. The string's content is passed
        /// through untouched.
        /// </summary>
        public static void Unbox(out PuClGooglePlaySignature x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClGooglePlaySignature(v);}
        }
        /// <summary>
        /// Allocate-then-fill array decode for signatures, one element per entry returned by
        /// UnboxArray.
        /// </summary>
        public static void Unbox(out PuClGooglePlaySignature[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClGooglePlaySignature[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClGooglePlaySignature(out x[i], a[i]);
        }
        /// <summary>
        /// Duplicate of the overloaded signature unboxer, used by both array readers.
        /// </summary>
        public static void Unbox_PuClGooglePlaySignature(out PuClGooglePlaySignature x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClGooglePlaySignature(v);}
        }
        /// <summary>
        /// Named array reader for signatures, same loop as the overloaded version.
        /// </summary>
        public static void Unbox_PuClGooglePlaySignature(out PuClGooglePlaySignature[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClGooglePlaySignature[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClGooglePlaySignature(out x[i], a[i]);
        }
        /// <summary>
        /// Only the signature's inner Value is boxed.
        /// </summary>
        public static object Box(PuClGooglePlaySignature x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Boxes every signature through Box_PuClGooglePlaySignature, preserving order and length.
        /// </summary>
        public static object Box(PuClGooglePlaySignature[] x)
        {
            return x.Select(y => Box_PuClGooglePlaySignature(y)).ToArray();
        }
        /// <summary>
        /// Named single-value signature boxer.
        /// </summary>
        public static object Box_PuClGooglePlaySignature(PuClGooglePlaySignature x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Named array signature boxer.
        /// </summary>
        public static object Box_PuClGooglePlaySignature(PuClGooglePlaySignature[] x)
        {
            return x.Select(y => Box_PuClGooglePlaySignature(y)).ToArray();
        }

        /// <summary>
        /// Reads a string and wraps it as a PuClGooglePlayOrder, in the same way as the signature
        /// wrapper.
        /// </summary>
        public static void Unbox(out PuClGooglePlayOrder x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClGooglePlayOrder(v);}
        }
        /// <summary>
        /// Array decode for orders. Earlier slots stay filled if a later element fails.
        /// </summary>
        public static void Unbox(out PuClGooglePlayOrder[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClGooglePlayOrder[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClGooglePlayOrder(out x[i], a[i]);
        }
        /// <summary>
        /// Same body as the overloaded order unboxer.
        /// </summary>
        public static void Unbox_PuClGooglePlayOrder(out PuClGooglePlayOrder x, IDecoded o)
        {
            {string v; Unbox_string(out v, o); x = new PuClGooglePlayOrder(v);}
        }
        /// <summary>
        /// Named array reader for orders.
        /// </summary>
        public static void Unbox_PuClGooglePlayOrder(out PuClGooglePlayOrder[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PuClGooglePlayOrder[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_PuClGooglePlayOrder(out x[i], a[i]);
        }
        /// <summary>
        /// The order wrapper boxes to its inner Value.
        /// </summary>
        public static object Box(PuClGooglePlayOrder x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Projects each order through Box_PuClGooglePlayOrder into a new object[].
        /// </summary>
        public static object Box(PuClGooglePlayOrder[] x)
        {
            return x.Select(y => Box_PuClGooglePlayOrder(y)).ToArray();
        }
        /// <summary>
        /// Named single-value order boxer.
        /// </summary>
        public static object Box_PuClGooglePlayOrder(PuClGooglePlayOrder x)
        {
            return Box(x.Value);
        }
        /// <summary>
        /// Named array order boxer.
        /// </summary>
        public static object Box_PuClGooglePlayOrder(PuClGooglePlayOrder[] x)
        {
            return x.Select(y => Box_PuClGooglePlayOrder(y)).ToArray();
        }

        /// <summary>
        /// Casts the decoded int straight to the enum with no range check. A number that matches no
        /// named member, say 42, is kept as an unnamed enum value rather than rejected, so code
        /// that switches on the result needs a default branch.
        /// </summary>
        public static void Unbox(out e_EffectOccuredBy x, IDecoded o)
        {
            x = (e_EffectOccuredBy)o.UnboxInt();
        }
        /// <summary>
        /// Decodes each element with the int cast above. Out-of-range numbers pass through per
        /// element just as they do for single values.
        /// </summary>
        public static void Unbox(out e_EffectOccuredBy[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_EffectOccuredBy[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_EffectOccuredBy(out x[i], a[i]);
        }
        /// <summary>
        /// Identical cast to the overloaded Unbox; this named form is what the array readers call.
        /// </summary>
        public static void Unbox_e_EffectOccuredBy(out e_EffectOccuredBy x, IDecoded o)
        {
            x = (e_EffectOccuredBy)o.UnboxInt();
        }
        public static void Unbox_e_EffectOccuredBy(out e_EffectOccuredBy[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_EffectOccuredBy[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_EffectOccuredBy(out x[i], a[i]);
        }
        /// <summary>
        /// Boxes the numeric value as an int, not as the enum type, so receivers see an Int32. For
        /// example, a member whose value is 2 goes out as boxed 2, and it comes back through
        /// UnboxInt and the cast above.
        /// </summary>
        public static object Box(e_EffectOccuredBy x)
        {
            return (int)x;
        }
        public static object Box(e_EffectOccuredBy[] x)
        {
            // Cast<object> boxes each element as its enum type. Box_e_EffectOccuredBy's array
            // overload instead converts every element with the (int) cast.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_EffectOccuredBy(e_EffectOccuredBy x)
        {
            return (int)x;
        }
        public static object Box_e_EffectOccuredBy(e_EffectOccuredBy[] x)
        {
            // Converts element by element to boxed ints, matching the single-value encoding.
            return x.Select(y => Box_e_EffectOccuredBy(y)).ToArray();
        }

        /// <summary>
        /// Play level is read as an int and cast with no validation. Any int value, including
        /// negatives, becomes an e_EffectPlayLevel.
        /// </summary>
        public static void Unbox(out e_EffectPlayLevel x, IDecoded o)
        {
            x = (e_EffectPlayLevel)o.UnboxInt();
        }
        /// <summary>
        /// Array of play levels, filled in place through Unbox_e_EffectPlayLevel.
        /// </summary>
        public static void Unbox(out e_EffectPlayLevel[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_EffectPlayLevel[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_EffectPlayLevel(out x[i], a[i]);
        }
        public static void Unbox_e_EffectPlayLevel(out e_EffectPlayLevel x, IDecoded o)
        {
            x = (e_EffectPlayLevel)o.UnboxInt();
        }
        public static void Unbox_e_EffectPlayLevel(out e_EffectPlayLevel[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_EffectPlayLevel[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_EffectPlayLevel(out x[i], a[i]);
        }
        public static object Box(e_EffectPlayLevel x)
        {
            // Encoded as its underlying number boxed as int.
            return (int)x;
        }
        public static object Box(e_EffectPlayLevel[] x)
        {
            // Elements are boxed by Cast<object>, so each keeps the enum type, unlike the named
            // array overload below.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_EffectPlayLevel(e_EffectPlayLevel x)
        {
            return (int)x;
        }
        public static object Box_e_EffectPlayLevel(e_EffectPlayLevel[] x)
        {
            // Each play level goes through Box_e_EffectPlayLevel and becomes a boxed int.
            return x.Select(y => Box_e_EffectPlayLevel(y)).ToArray();
        }

        /// <summary>
        /// Category number cast directly; undefined numbers are not rejected.
        /// </summary>
        public static void Unbox(out ItemGlobalCategory x, IDecoded o)
        {
            x = (ItemGlobalCategory)o.UnboxInt();
        }
        /// <summary>
        /// One ItemGlobalCategory per encoded element, in the same order.
        /// </summary>
        public static void Unbox(out ItemGlobalCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ItemGlobalCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_ItemGlobalCategory(out x[i], a[i]);
        }
        public static void Unbox_ItemGlobalCategory(out ItemGlobalCategory x, IDecoded o)
        {
            x = (ItemGlobalCategory)o.UnboxInt();
        }
        public static void Unbox_ItemGlobalCategory(out ItemGlobalCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ItemGlobalCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_ItemGlobalCategory(out x[i], a[i]);
        }
        public static object Box(ItemGlobalCategory x)
        {
            // Boxes the category as an int.
            return (int)x;
        }
        public static object Box(ItemGlobalCategory[] x)
        {
            // Cast<object> boxes the values as ItemGlobalCategory, not int.
            return x.Cast<object>().ToArray();
        }
        public static object Box_ItemGlobalCategory(ItemGlobalCategory x)
        {
            return (int)x;
        }
        public static object Box_ItemGlobalCategory(ItemGlobalCategory[] x)
        {
            // Produces boxed ints, one per category.
            return x.Select(y => Box_ItemGlobalCategory(y)).ToArray();
        }

        /// <summary>
        /// Commodity category decoded by a plain int cast, with no check against defined members.
        /// </summary>
        public static void Unbox(out e_CommodityCategory x, IDecoded o)
        {
            x = (e_CommodityCategory)o.UnboxInt();
        }
        /// <summary>
        /// Allocate-then-fill array decode via Unbox_e_CommodityCategory.
        /// </summary>
        public static void Unbox(out e_CommodityCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommodityCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_CommodityCategory(out x[i], a[i]);
        }
        public static void Unbox_e_CommodityCategory(out e_CommodityCategory x, IDecoded o)
        {
            x = (e_CommodityCategory)o.UnboxInt();
        }
        public static void Unbox_e_CommodityCategory(out e_CommodityCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommodityCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_CommodityCategory(out x[i], a[i]);
        }
        public static object Box(e_CommodityCategory x)
        {
            // Boxed as its numeric value.
            return (int)x;
        }
        public static object Box(e_CommodityCategory[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_CommodityCategory(e_CommodityCategory x)
        {
            return (int)x;
        }
        public static object Box_e_CommodityCategory(e_CommodityCategory[] x)
        {
            // Boxes each commodity category as an int.
            return x.Select(y => Box_e_CommodityCategory(y)).ToArray();
        }

        /// <summary>
        /// GemCategory read from UnboxInt with an unchecked cast.
        /// </summary>
        public static void Unbox(out GemCategory x, IDecoded o)
        {
            x = (GemCategory)o.UnboxInt();
        }
        /// <summary>
        /// Array of gem categories; an empty encoded array gives an empty result.
        /// </summary>
        public static void Unbox(out GemCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GemCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_GemCategory(out x[i], a[i]);
        }
        public static void Unbox_GemCategory(out GemCategory x, IDecoded o)
        {
            x = (GemCategory)o.UnboxInt();
        }
        public static void Unbox_GemCategory(out GemCategory[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GemCategory[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_GemCategory(out x[i], a[i]);
        }
        public static object Box(GemCategory x)
        {
            // Boxed int form of the gem category.
            return (int)x;
        }
        public static object Box(GemCategory[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_GemCategory(GemCategory x)
        {
            return (int)x;
        }
        public static object Box_GemCategory(GemCategory[] x)
        {
            // Element-wise int boxing for gem categories.
            return x.Select(y => Box_GemCategory(y)).ToArray();
        }

        /// <summary>
        /// Bag-capacity state taken straight from the decoded int. A value outside the declared
        /// states still yields an ExpandBagCapacityState.
        /// </summary>
        public static void Unbox(out ExpandBagCapacityState x, IDecoded o)
        {
            x = (ExpandBagCapacityState)o.UnboxInt();
        }
        /// <summary>
        /// Decodes a state array by the shared allocate-then-fill loop.
        /// </summary>
        public static void Unbox(out ExpandBagCapacityState[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExpandBagCapacityState[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_ExpandBagCapacityState(out x[i], a[i]);
        }
        public static void Unbox_ExpandBagCapacityState(out ExpandBagCapacityState x, IDecoded o)
        {
            x = (ExpandBagCapacityState)o.UnboxInt();
        }
        public static void Unbox_ExpandBagCapacityState(out ExpandBagCapacityState[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExpandBagCapacityState[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_ExpandBagCapacityState(out x[i], a[i]);
        }
        public static object Box(ExpandBagCapacityState x)
        {
            // Written out as its int value.
            return (int)x;
        }
        public static object Box(ExpandBagCapacityState[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_ExpandBagCapacityState(ExpandBagCapacityState x)
        {
            return (int)x;
        }
        public static object Box_ExpandBagCapacityState(ExpandBagCapacityState[] x)
        {
            // Each state becomes a boxed int via Box_ExpandBagCapacityState.
            return x.Select(y => Box_ExpandBagCapacityState(y)).ToArray();
        }

        /// <summary>
        /// Spawn point type cast from the decoded int without validation.
        /// </summary>
        public static void Unbox(out e_SummonSpawnPointType x, IDecoded o)
        {
            x = (e_SummonSpawnPointType)o.UnboxInt();
        }
        /// <summary>
        /// One spawn point type per encoded element.
        /// </summary>
        public static void Unbox(out e_SummonSpawnPointType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_SummonSpawnPointType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_SummonSpawnPointType(out x[i], a[i]);
        }
        public static void Unbox_e_SummonSpawnPointType(out e_SummonSpawnPointType x, IDecoded o)
        {
            x = (e_SummonSpawnPointType)o.UnboxInt();
        }
        public static void Unbox_e_SummonSpawnPointType(out e_SummonSpawnPointType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_SummonSpawnPointType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_SummonSpawnPointType(out x[i], a[i]);
        }
        public static object Box(e_SummonSpawnPointType x)
        {
            // Boxed as int.
            return (int)x;
        }
        public static object Box(e_SummonSpawnPointType[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_SummonSpawnPointType(e_SummonSpawnPointType x)
        {
            return (int)x;
        }
        public static object Box_e_SummonSpawnPointType(e_SummonSpawnPointType[] x)
        {
            // Converts every spawn point type to a boxed int.
            return x.Select(y => Box_e_SummonSpawnPointType(y)).ToArray();
        }

        /// <summary>
        /// Widget type read with the same unchecked int cast used by the other enums here.
        /// </summary>
        public static void Unbox(out e_BattleUIWidgetType x, IDecoded o)
        {
            x = (e_BattleUIWidgetType)o.UnboxInt();
        }
        /// <summary>
        /// Array of widget types, filled through Unbox_e_BattleUIWidgetType.
        /// </summary>
        public static void Unbox(out e_BattleUIWidgetType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIWidgetType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIWidgetType(out x[i], a[i]);
        }
        public static void Unbox_e_BattleUIWidgetType(out e_BattleUIWidgetType x, IDecoded o)
        {
            x = (e_BattleUIWidgetType)o.UnboxInt();
        }
        public static void Unbox_e_BattleUIWidgetType(out e_BattleUIWidgetType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIWidgetType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIWidgetType(out x[i], a[i]);
        }
        public static object Box(e_BattleUIWidgetType x)
        {
            // Encoded as a boxed int.
            return (int)x;
        }
        public static object Box(e_BattleUIWidgetType[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_BattleUIWidgetType(e_BattleUIWidgetType x)
        {
            return (int)x;
        }
        public static object Box_e_BattleUIWidgetType(e_BattleUIWidgetType[] x)
        {
            // Element-wise int boxing for widget types.
            return x.Select(y => Box_e_BattleUIWidgetType(y)).ToArray();
        }

        /// <summary>
        /// Anchor type decoded by a plain int cast.
        /// </summary>
        public static void Unbox(out e_BattleUIAnchorType x, IDecoded o)
        {
            x = (e_BattleUIAnchorType)o.UnboxInt();
        }
        /// <summary>
        /// Array of anchor types; slot order follows UnboxArray's order.
        /// </summary>
        public static void Unbox(out e_BattleUIAnchorType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIAnchorType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIAnchorType(out x[i], a[i]);
        }
        public static void Unbox_e_BattleUIAnchorType(out e_BattleUIAnchorType x, IDecoded o)
        {
            x = (e_BattleUIAnchorType)o.UnboxInt();
        }
        public static void Unbox_e_BattleUIAnchorType(out e_BattleUIAnchorType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIAnchorType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIAnchorType(out x[i], a[i]);
        }
        public static object Box(e_BattleUIAnchorType x)
        {
            // Boxed int form of the anchor type.
            return (int)x;
        }
        public static object Box(e_BattleUIAnchorType[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_BattleUIAnchorType(e_BattleUIAnchorType x)
        {
            return (int)x;
        }
        public static object Box_e_BattleUIAnchorType(e_BattleUIAnchorType[] x)
        {
            // Each anchor type becomes a boxed int.
            return x.Select(y => Box_e_BattleUIAnchorType(y)).ToArray();
        }

        /// <summary>
        /// Value type decoded by an unchecked int cast.
        /// </summary>
        public static void Unbox(out e_BattleUIValueType x, IDecoded o)
        {
            x = (e_BattleUIValueType)o.UnboxInt();
        }
        /// <summary>
        /// Array decode for value types through the named single-value reader.
        /// </summary>
        public static void Unbox(out e_BattleUIValueType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIValueType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIValueType(out x[i], a[i]);
        }
        public static void Unbox_e_BattleUIValueType(out e_BattleUIValueType x, IDecoded o)
        {
            x = (e_BattleUIValueType)o.UnboxInt();
        }
        public static void Unbox_e_BattleUIValueType(out e_BattleUIValueType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_BattleUIValueType[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_e_BattleUIValueType(out x[i], a[i]);
        }
        public static object Box(e_BattleUIValueType x)
        {
            // Written out as its number.
            return (int)x;
        }
        public static object Box(e_BattleUIValueType[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_BattleUIValueType(e_BattleUIValueType x)
        {
            return (int)x;
        }
        public static object Box_e_BattleUIValueType(e_BattleUIValueType[] x)
        {
            // Element-wise int boxing for value types.
            return x.Select(y => Box_e_BattleUIValueType(y)).ToArray();
        }

        /// <summary>
        /// Dungeon state cast straight from UnboxInt. An unknown number survives as an unnamed
        /// state.
        /// </summary>
        public static void Unbox(out DungeonState x, IDecoded o)
        {
            x = (DungeonState)o.UnboxInt();
        }
        /// <summary>
        /// One DungeonState per encoded element, allocated up front and filled in order.
        /// </summary>
        public static void Unbox(out DungeonState[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DungeonState[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_DungeonState(out x[i], a[i]);
        }
        public static void Unbox_DungeonState(out DungeonState x, IDecoded o)
        {
            x = (DungeonState)o.UnboxInt();
        }
        public static void Unbox_DungeonState(out DungeonState[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DungeonState[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_DungeonState(out x[i], a[i]);
        }
        public static object Box(DungeonState x)
        {
            // Boxed as its int value.
            return (int)x;
        }
        public static object Box(DungeonState[] x)
        {
            return x.Cast<object>().ToArray();
        }
        public static object Box_DungeonState(DungeonState x)
        {
            return (int)x;
        }
        public static object Box_DungeonState(DungeonState[] x)
        {
            // Converts every dungeon state to a boxed int.
            return x.Select(y => Box_DungeonState(y)).ToArray();
        }

        /// <summary>
        /// Account flag taken from the decoded int with no check against defined members.
        /// </summary>
        public static void Unbox(out AccountFlag x, IDecoded o)
        {
            x = (AccountFlag)o.UnboxInt();
        }
        /// <summary>
        /// Array of account flags, filled in place through Unbox_AccountFlag.
        /// </summary>
        public static void Unbox(out AccountFlag[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new AccountFlag[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_AccountFlag(out x[i], a[i]);
        }
        public static void Unbox_AccountFlag(out AccountFlag x, IDecoded o)
        {
            x = (AccountFlag)o.UnboxInt();
        }
        public static void Unbox_AccountFlag(out AccountFlag[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new AccountFlag[a.Length];
            for(var i = 0; i < a.Length; i++) Unbox_AccountFlag(out x[i], a[i]);
        }
        public static object Box(AccountFlag x)
        {
            // Encodes the flag as its int value.
            return (int)x;
        }
        public static object Box(AccountFlag[] x)
        {
            // Cast<object> keeps each element boxed as AccountFlag rather than as int.
            return x.Cast<object>().ToArray();
        }
        public static object Box_AccountFlag(AccountFlag x)
        {
            // Named single-value form; same boxed int as Box(AccountFlag).
            return (int)x;
        }
    }
}
