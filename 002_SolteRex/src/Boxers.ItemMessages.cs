/*
 * Converts item-related message and record types to and from a nested-array form. Each Box method
 * turns a value into an object[] holding its boxed fields in a fixed order. Each Unbox method
 * reads an IDecoded as an array and fills a fresh value from the same positions. Array variants
 * map element by element to the single-value forms, so nested records such as the item data inside
 * sync replies become arrays of arrays. No field names travel with the data, so the index order in
 * each Box must stay identical to the index order in its Unbox.
 */
using System.Linq;


namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads four positions, in the same order Box_t_CommodityDisplayData writes them: 0
        /// category, 1 icon type, 2 large icon id, 3 small icon id. Any elements past index 3 are
        /// never read.
        /// </summary>
        public static void Unbox_t_CommodityDisplayData(out t_CommodityDisplayData x, IDecoded o)
        {
            // The value is created first so that each of its fields can be passed straight to its
            // element unboxer as an out argument.
            x = new t_CommodityDisplayData();
            // UnboxArray yields the encoded value's positional elements, and the fixed indices
            // below assume there are at least four of them.
            var a___ = o.UnboxArray();
            Unbox_e_CommodityCategory(out x.m_category, a___[0]);
            Unbox_CommodityIconType(out x.m_iconType, a___[1]);
            Unbox_uint(out x.m_largeIconId, a___[2]);
            Unbox_uint(out x.m_smallIconId, a___[3]);
            return;
        }
        /// <summary>
        /// The length of the decoded array sets the length of the result, so an empty encoded array
        /// gives an empty t_CommodityDisplayData[] rather than null.
        /// </summary>
        public static void Unbox_t_CommodityDisplayData(out t_CommodityDisplayData[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_CommodityDisplayData[a__.Length];
            // i__ runs from 0 to Length - 1, so encoded element i lands at x[i] and the order is
            // preserved.
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                // Each element is itself an encoded four-field array, handled by the single-value
                // overload above. For example, an input of three entries yields x[0], x[1] and
                // x[2], filled in that order.
                Unbox_t_CommodityDisplayData(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Builds a four-element object[] in the read order of Unbox_t_CommodityDisplayData, so
        /// boxing and then unboxing restores the same four fields.
        /// </summary>
        public static object Box(t_CommodityDisplayData x)
        {
            return new object[] { Box_e_CommodityCategory(x.m_category), Box_CommodityIconType(x.m_iconType), Box_uint(x.m_largeIconId), Box_uint(x.m_smallIconId) };
        }
        /// <summary>
        /// Maps each element through Box_t_CommodityDisplayData, and ToArray on the object
        /// projection gives an object[] whose entries are themselves object[]s. A null array makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static object Box(t_CommodityDisplayData[] x)
        {
            return x.Select(y => Box_t_CommodityDisplayData(y)).ToArray();
        }
        /// <summary>
        /// Same layout as Box(t_CommodityDisplayData). This named form is the one that the array
        /// variants and the header boxers call.
        /// </summary>
        public static object Box_t_CommodityDisplayData(t_CommodityDisplayData x)
        {
            return new object[] { Box_e_CommodityCategory(x.m_category), Box_CommodityIconType(x.m_iconType), Box_uint(x.m_largeIconId), Box_uint(x.m_smallIconId) };
        }
        /// <summary>
        /// Same projection as Box(t_CommodityDisplayData[]). Here each element call resolves to the
        /// single-value named overload, not back to this array form.
        /// </summary>
        public static object Box_t_CommodityDisplayData(t_CommodityDisplayData[] x)
        {
            return x.Select(y => Box_t_CommodityDisplayData(y)).ToArray();
        }
        /// <summary>
        /// The header holds one field at position 0. Unbox_t_CommodityDisplayData picks its single
        /// or array overload from the declared type of m_aCDSD.
        /// </summary>
        public static void Unbox(out t_CommodityDisplayDataHeader x, IDecoded o)
        {
            x = new t_CommodityDisplayDataHeader();
            var a___ = o.UnboxArray();
            Unbox_t_CommodityDisplayData(out x.m_aCDSD, a___[0]);
            return;
        }
        /// <summary>
        /// Overloaded array entry point that delegates each element to
        /// Unbox_t_CommodityDisplayDataHeader, which reads the same one-field layout as Unbox(out
        /// t_CommodityDisplayDataHeader).
        /// </summary>
        public static void Unbox(out t_CommodityDisplayDataHeader[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_CommodityDisplayDataHeader[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                // Each slot is filled through an out argument, so x[i__] receives the header built
                // from encoded element i__.
                Unbox_t_CommodityDisplayDataHeader(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same single-position read as Unbox(out t_CommodityDisplayDataHeader). The array loops
        /// call this named form.
        /// </summary>
        public static void Unbox_t_CommodityDisplayDataHeader(out t_CommodityDisplayDataHeader x, IDecoded o)
        {
            x = new t_CommodityDisplayDataHeader();
            var a___ = o.UnboxArray();
            Unbox_t_CommodityDisplayData(out x.m_aCDSD, a___[0]);
            return;
        }
        public static void Unbox_t_CommodityDisplayDataHeader(out t_CommodityDisplayDataHeader[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_CommodityDisplayDataHeader[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_t_CommodityDisplayDataHeader(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Wraps the boxed m_aCDSD in a one-element object[], which keeps an extra nesting level.
        /// For example, a header is encoded as [ boxed m_aCDSD ] and not as the bare boxed field.
        /// </summary>
        public static object Box(t_CommodityDisplayDataHeader x)
        {
            return new object[] { Box_t_CommodityDisplayData(x.m_aCDSD) };
        }
        public static object Box(t_CommodityDisplayDataHeader[] x)
        {
            // One encoded header per element, so n headers become an object[] of n one-element
            // arrays.
            return x.Select(y => Box_t_CommodityDisplayDataHeader(y)).ToArray();
        }
        public static object Box_t_CommodityDisplayDataHeader(t_CommodityDisplayDataHeader x)
        {
            return new object[] { Box_t_CommodityDisplayData(x.m_aCDSD) };
        }
        public static object Box_t_CommodityDisplayDataHeader(t_CommodityDisplayDataHeader[] x)
        {
            return x.Select(y => Box_t_CommodityDisplayDataHeader(y)).ToArray();
        }
        /// <summary>
        /// Reads twelve positions, 0 through 11: uid, source id, slot number, level, exp, attack
        /// growth, defense growth, confirmed, equipment slots, gem sockets, evo level, locked.
        /// Inserting a field anywhere but the end shifts every later index, so Box_t_ItemData has
        /// to change in step.
        /// </summary>
        public static void Unbox(out t_ItemData x, IDecoded o)
        {
            x = new t_ItemData();
            var a___ = o.UnboxArray();
            // m_uid is read as a ulong and m_slotNo as a signed int, while level, exp and the two
            // growth values are unsigned. Box_t_ItemData uses the matching element boxers, so each
            // value round-trips at the same width.
            Unbox_ulong(out x.m_uid, a___[0]);
            Unbox_ItemSrcId(out x.m_srcId, a___[1]);
            Unbox_int(out x.m_slotNo, a___[2]);
            Unbox_uint(out x.m_level, a___[3]);
            Unbox_uint(out x.m_exp, a___[4]);
            Unbox_uint(out x.m_growthValueOfAttack, a___[5]);
            Unbox_uint(out x.m_growthValueOfDefense, a___[6]);
            Unbox_bool(out x.confirmed, a___[7]);
            // Positions 8 to 10 go through type-specific unboxers rather than primitive ones, so
            // the encoded shape of those fields is defined by those methods, not here.
            Unbox_EquipmentSlot(out x.m_equipmentSlots, a___[8]);
            Unbox_GemSocket(out x.m_gemSockets, a___[9]);
            Unbox_EvoLevel(out x.m_evoLevel, a___[10]);
            Unbox_bool(out x.locked, a___[11]);
            return;
        }
        /// <summary>
        /// Overloaded array entry point for items. An encoded array of n item records gives a
        /// t_ItemData[] of length n.
        /// </summary>
        public static void Unbox(out t_ItemData[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_ItemData[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_t_ItemData(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same twelve-position read as Unbox(out t_ItemData). The reply messages and the array
        /// loops call this named form.
        /// </summary>
        public static void Unbox_t_ItemData(out t_ItemData x, IDecoded o)
        {
            x = new t_ItemData();
            var a___ = o.UnboxArray();
            Unbox_ulong(out x.m_uid, a___[0]);
            Unbox_ItemSrcId(out x.m_srcId, a___[1]);
            Unbox_int(out x.m_slotNo, a___[2]);
            Unbox_uint(out x.m_level, a___[3]);
            Unbox_uint(out x.m_exp, a___[4]);
            Unbox_uint(out x.m_growthValueOfAttack, a___[5]);
            Unbox_uint(out x.m_growthValueOfDefense, a___[6]);
            Unbox_bool(out x.confirmed, a___[7]);
            Unbox_EquipmentSlot(out x.m_equipmentSlots, a___[8]);
            Unbox_GemSocket(out x.m_gemSockets, a___[9]);
            Unbox_EvoLevel(out x.m_evoLevel, a___[10]);
            Unbox_bool(out x.locked, a___[11]);
            return;
        }
        public static void Unbox_t_ItemData(out t_ItemData[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_ItemData[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_t_ItemData(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Emits the twelve fields in the order the unboxers read them, with boolean confirmed at
        /// index 7, boolean locked at index 11 and the three composite fields between them.
        /// </summary>
        public static object Box(t_ItemData x)
        {
            return new object[] { Box_ulong(x.m_uid), Box_ItemSrcId(x.m_srcId), Box_int(x.m_slotNo), Box_uint(x.m_level), Box_uint(x.m_exp), Box_uint(x.m_growthValueOfAttack), Box_uint(x.m_growthValueOfDefense), Box_bool(x.confirmed), Box_EquipmentSlot(x.m_equipmentSlots), Box_GemSocket(x.m_gemSockets), Box_EvoLevel(x.m_evoLevel), Box_bool(x.locked) };
        }
        public static object Box(t_ItemData[] x)
        {
            return x.Select(y => Box_t_ItemData(y)).ToArray();
        }
        public static object Box_t_ItemData(t_ItemData x)
        {
            return new object[] { Box_ulong(x.m_uid), Box_ItemSrcId(x.m_srcId), Box_int(x.m_slotNo), Box_uint(x.m_level), Box_uint(x.m_exp), Box_uint(x.m_growthValueOfAttack), Box_uint(x.m_growthValueOfDefense), Box_bool(x.confirmed), Box_EquipmentSlot(x.m_equipmentSlots), Box_GemSocket(x.m_gemSockets), Box_EvoLevel(x.m_evoLevel), Box_bool(x.locked) };
        }
        public static object Box_t_ItemData(t_ItemData[] x)
        {
            return x.Select(y => Box_t_ItemData(y)).ToArray();
        }
        /// <summary>
        /// The request carries no fields. The decoded array is fetched, but none of its elements is
        /// read, so any elements it has are ignored.
        /// </summary>
        public static void Unbox(out GmsvRequestSyncHavingItems x, IDecoded o)
        {
            x = new GmsvRequestSyncHavingItems();
            var a___ = o.UnboxArray();
            return;
        }
        public static void Unbox(out GmsvRequestSyncHavingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestSyncHavingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestSyncHavingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Named form with the same empty read. The array loops go through this one.
        /// </summary>
        public static void Unbox_GmsvRequestSyncHavingItems(out GmsvRequestSyncHavingItems x, IDecoded o)
        {
            x = new GmsvRequestSyncHavingItems();
            var a___ = o.UnboxArray();
            return;
        }
        public static void Unbox_GmsvRequestSyncHavingItems(out GmsvRequestSyncHavingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestSyncHavingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestSyncHavingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Encodes as an empty object[], the counterpart of the unboxer that reads nothing.
        /// </summary>
        public static object Box(GmsvRequestSyncHavingItems x)
        {
            return new object[] {  };
        }
        /// <summary>
        /// Each request becomes its own empty object[]. For example, two requests encode as an
        /// array holding two empty arrays.
        /// </summary>
        public static object Box(GmsvRequestSyncHavingItems[] x)
        {
            return x.Select(y => Box_GmsvRequestSyncHavingItems(y)).ToArray();
        }
        public static object Box_GmsvRequestSyncHavingItems(GmsvRequestSyncHavingItems x)
        {
            return new object[] {  };
        }
        public static object Box_GmsvRequestSyncHavingItems(GmsvRequestSyncHavingItems[] x)
        {
            return x.Select(y => Box_GmsvRequestSyncHavingItems(y)).ToArray();
        }
        /// <summary>
        /// Position 0 holds the item data, with the single or array overload chosen by the declared
        /// type of itemDataList. Position 1 holds the unsigned capacity.
        /// </summary>
        public static void Unbox(out GmsvReplySyncHavingItems x, IDecoded o)
        {
            x = new GmsvReplySyncHavingItems();
            var a___ = o.UnboxArray();
            Unbox_t_ItemData(out x.itemDataList, a___[0]);
            Unbox_uint(out x.capacity, a___[1]);
            return;
        }
        public static void Unbox(out GmsvReplySyncHavingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvReplySyncHavingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvReplySyncHavingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same two-position read as Unbox(out GmsvReplySyncHavingItems), used by the array loops.
        /// </summary>
        public static void Unbox_GmsvReplySyncHavingItems(out GmsvReplySyncHavingItems x, IDecoded o)
        {
            x = new GmsvReplySyncHavingItems();
            var a___ = o.UnboxArray();
            Unbox_t_ItemData(out x.itemDataList, a___[0]);
            Unbox_uint(out x.capacity, a___[1]);
            return;
        }
        public static void Unbox_GmsvReplySyncHavingItems(out GmsvReplySyncHavingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvReplySyncHavingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvReplySyncHavingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Mirrors the unboxer, with the boxed item data at index 0 and the capacity at index 1.
        /// </summary>
        public static object Box(GmsvReplySyncHavingItems x)
        {
            return new object[] { Box_t_ItemData(x.itemDataList), Box_uint(x.capacity) };
        }
        public static object Box(GmsvReplySyncHavingItems[] x)
        {
            return x.Select(y => Box_GmsvReplySyncHavingItems(y)).ToArray();
        }
        public static object Box_GmsvReplySyncHavingItems(GmsvReplySyncHavingItems x)
        {
            return new object[] { Box_t_ItemData(x.itemDataList), Box_uint(x.capacity) };
        }
        public static object Box_GmsvReplySyncHavingItems(GmsvReplySyncHavingItems[] x)
        {
            return x.Select(y => Box_GmsvReplySyncHavingItems(y)).ToArray();
        }
        /// <summary>
        /// Same empty shape as GmsvRequestSyncHavingItems. The encoded arrays of the two requests
        /// are identical, so nothing inside them tells the two message types apart.
        /// </summary>
        public static void Unbox(out GmsvRequestSyncEquippingItems x, IDecoded o)
        {
            x = new GmsvRequestSyncEquippingItems();
            var a___ = o.UnboxArray();
            return;
        }
        public static void Unbox(out GmsvRequestSyncEquippingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestSyncEquippingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestSyncEquippingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Named form of the empty read, called by both array variants below.
        /// </summary>
        public static void Unbox_GmsvRequestSyncEquippingItems(out GmsvRequestSyncEquippingItems x, IDecoded o)
        {
            x = new GmsvRequestSyncEquippingItems();
            var a___ = o.UnboxArray();
            return;
        }
        public static void Unbox_GmsvRequestSyncEquippingItems(out GmsvRequestSyncEquippingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestSyncEquippingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestSyncEquippingItems(out x[i__], a__[i__]);
            }
            return;
        }
        public static object Box(GmsvRequestSyncEquippingItems x)
        {
            return new object[] {  };
        }
        public static object Box(GmsvRequestSyncEquippingItems[] x)
        {
            return x.Select(y => Box_GmsvRequestSyncEquippingItems(y)).ToArray();
        }
        public static object Box_GmsvRequestSyncEquippingItems(GmsvRequestSyncEquippingItems x)
        {
            return new object[] {  };
        }
        public static object Box_GmsvRequestSyncEquippingItems(GmsvRequestSyncEquippingItems[] x)
        {
            return x.Select(y => Box_GmsvRequestSyncEquippingItems(y)).ToArray();
        }
        /// <summary>
        /// Unlike the having-items reply, this reply has only the item data at position 0 and no
        /// capacity element.
        /// </summary>
        public static void Unbox(out GmsvReplySyncEquippingItems x, IDecoded o)
        {
            x = new GmsvReplySyncEquippingItems();
            var a___ = o.UnboxArray();
            Unbox_t_ItemData(out x.itemDataList, a___[0]);
            return;
        }
        public static void Unbox(out GmsvReplySyncEquippingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvReplySyncEquippingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvReplySyncEquippingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same single-position read as Unbox(out GmsvReplySyncEquippingItems).
        /// </summary>
        public static void Unbox_GmsvReplySyncEquippingItems(out GmsvReplySyncEquippingItems x, IDecoded o)
        {
            x = new GmsvReplySyncEquippingItems();
            var a___ = o.UnboxArray();
            Unbox_t_ItemData(out x.itemDataList, a___[0]);
            return;
        }
        public static void Unbox_GmsvReplySyncEquippingItems(out GmsvReplySyncEquippingItems[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvReplySyncEquippingItems[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvReplySyncEquippingItems(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// A one-element object[] wrapping the boxed item data, matching the single read in the
        /// unboxers.
        /// </summary>
        public static object Box(GmsvReplySyncEquippingItems x)
        {
            return new object[] { Box_t_ItemData(x.itemDataList) };
        }
        public static object Box(GmsvReplySyncEquippingItems[] x)
        {
            return x.Select(y => Box_GmsvReplySyncEquippingItems(y)).ToArray();
        }
        public static object Box_GmsvReplySyncEquippingItems(GmsvReplySyncEquippingItems x)
        {
            return new object[] { Box_t_ItemData(x.itemDataList) };
        }
        public static object Box_GmsvReplySyncEquippingItems(GmsvReplySyncEquippingItems[] x)
        {
            return x.Select(y => Box_GmsvReplySyncEquippingItems(y)).ToArray();
        }
        /// <summary>
        /// Position 0 is the target item's uid, read as a ulong like t_ItemData.m_uid. Position 1
        /// is the toLock flag.
        /// </summary>
        public static void Unbox(out GmsvChangeItemLockStateRequest x, IDecoded o)
        {
            x = new GmsvChangeItemLockStateRequest();
            var a___ = o.UnboxArray();
            Unbox_ulong(out x.itemUID, a___[0]);
            Unbox_bool(out x.toLock, a___[1]);
            return;
        }
        public static void Unbox(out GmsvChangeItemLockStateRequest[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvChangeItemLockStateRequest[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvChangeItemLockStateRequest(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same two-position read as Unbox(out GmsvChangeItemLockStateRequest), used by the array
        /// loops.
        /// </summary>
        public static void Unbox_GmsvChangeItemLockStateRequest(out GmsvChangeItemLockStateRequest x, IDecoded o)
        {
            x = new GmsvChangeItemLockStateRequest();
            var a___ = o.UnboxArray();
            Unbox_ulong(out x.itemUID, a___[0]);
            Unbox_bool(out x.toLock, a___[1]);
            return;
        }
        public static void Unbox_GmsvChangeItemLockStateRequest(out GmsvChangeItemLockStateRequest[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvChangeItemLockStateRequest[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvChangeItemLockStateRequest(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Emits the uid first and the flag second, the order both unboxers expect.
        /// </summary>
        public static object Box(GmsvChangeItemLockStateRequest x)
        {
            return new object[] { Box_ulong(x.itemUID), Box_bool(x.toLock) };
        }
        public static object Box(GmsvChangeItemLockStateRequest[] x)
        {
            return x.Select(y => Box_GmsvChangeItemLockStateRequest(y)).ToArray();
        }
        public static object Box_GmsvChangeItemLockStateRequest(GmsvChangeItemLockStateRequest x)
        {
            return new object[] { Box_ulong(x.itemUID), Box_bool(x.toLock) };
        }
        public static object Box_GmsvChangeItemLockStateRequest(GmsvChangeItemLockStateRequest[] x)
        {
            return x.Select(y => Box_GmsvChangeItemLockStateRequest(y)).ToArray();
        }
        /// <summary>
        /// The result is a single boolean at position 0.
        /// </summary>
        public static void Unbox(out GmsvChangeItemLockStateResult x, IDecoded o)
        {
            x = new GmsvChangeItemLockStateResult();
            var a___ = o.UnboxArray();
            Unbox_bool(out x.success, a___[0]);
            return;
        }
        public static void Unbox(out GmsvChangeItemLockStateResult[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvChangeItemLockStateResult[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvChangeItemLockStateResult(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Named form of the one-boolean read.
        /// </summary>
        public static void Unbox_GmsvChangeItemLockStateResult(out GmsvChangeItemLockStateResult x, IDecoded o)
        {
            x = new GmsvChangeItemLockStateResult();
            var a___ = o.UnboxArray();
            Unbox_bool(out x.success, a___[0]);
            return;
        }
        public static void Unbox_GmsvChangeItemLockStateResult(out GmsvChangeItemLockStateResult[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvChangeItemLockStateResult[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvChangeItemLockStateResult(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// A one-element object[] holding the boxed success flag.
        /// </summary>
        public static object Box(GmsvChangeItemLockStateResult x)
        {
            return new object[] { Box_bool(x.success) };
        }
        public static object Box(GmsvChangeItemLockStateResult[] x)
        {
            return x.Select(y => Box_GmsvChangeItemLockStateResult(y)).ToArray();
        }
        public static object Box_GmsvChangeItemLockStateResult(GmsvChangeItemLockStateResult x)
        {
            return new object[] { Box_bool(x.success) };
        }
        public static object Box_GmsvChangeItemLockStateResult(GmsvChangeItemLockStateResult[] x)
        {
            return x.Select(y => Box_GmsvChangeItemLockStateResult(y)).ToArray();
        }
        /// <summary>
        /// Reads five positions: source box type (sbyte) and slot (int), then destination box type
        /// (sbyte) and slot (int), then the count at index 4. The source and destination pairs
        /// share the same types, so their order is the only thing that distinguishes them.
        /// </summary>
        public static void Unbox(out GmsvRequestItemMoveBox x, IDecoded o)
        {
            x = new GmsvRequestItemMoveBox();
            var a___ = o.UnboxArray();
            Unbox_sbyte(out x.m_fromBoxType, a___[0]);
            Unbox_int(out x.m_fromSlotNo, a___[1]);
            Unbox_sbyte(out x.m_toBoxType, a___[2]);
            Unbox_int(out x.m_toSlotNo, a___[3]);
            Unbox_int(out x.m_moveNum, a___[4]);
            return;
        }
        public static void Unbox(out GmsvRequestItemMoveBox[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestItemMoveBox[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestItemMoveBox(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Same five-position read as Unbox(out GmsvRequestItemMoveBox), called by the array loops.
        /// </summary>
        public static void Unbox_GmsvRequestItemMoveBox(out GmsvRequestItemMoveBox x, IDecoded o)
        {
            x = new GmsvRequestItemMoveBox();
            var a___ = o.UnboxArray();
            Unbox_sbyte(out x.m_fromBoxType, a___[0]);
            Unbox_int(out x.m_fromSlotNo, a___[1]);
            Unbox_sbyte(out x.m_toBoxType, a___[2]);
            Unbox_int(out x.m_toSlotNo, a___[3]);
            Unbox_int(out x.m_moveNum, a___[4]);
            return;
        }
        public static void Unbox_GmsvRequestItemMoveBox(out GmsvRequestItemMoveBox[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestItemMoveBox[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestItemMoveBox(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Fields go out in the order fromBoxType, fromSlotNo, toBoxType, toSlotNo, moveNum. For
        /// example, values 0, 2, 1, 5 and 3 land at indices 0 through 4 before each passes through
        /// its element boxer.
        /// </summary>
        public static object Box(GmsvRequestItemMoveBox x)
        {
            return new object[] { Box_sbyte(x.m_fromBoxType), Box_int(x.m_fromSlotNo), Box_sbyte(x.m_toBoxType), Box_int(x.m_toSlotNo), Box_int(x.m_moveNum) };
        }
        public static object Box(GmsvRequestItemMoveBox[] x)
        {
            return x.Select(y => Box_GmsvRequestItemMoveBox(y)).ToArray();
        }
        public static object Box_GmsvRequestItemMoveBox(GmsvRequestItemMoveBox x)
        {
            return new object[] { Box_sbyte(x.m_fromBoxType), Box_int(x.m_fromSlotNo), Box_sbyte(x.m_toBoxType), Box_int(x.m_toSlotNo), Box_int(x.m_moveNum) };
        }
        public static object Box_GmsvRequestItemMoveBox(GmsvRequestItemMoveBox[] x)
        {
            return x.Select(y => Box_GmsvRequestItemMoveBox(y)).ToArray();
        }
        /// <summary>
        /// Only the box type is read, as an sbyte at position 0.
        /// </summary>
        public static void Unbox(out GmsvRequestItemBoxSort x, IDecoded o)
        {
            x = new GmsvRequestItemBoxSort();
            var a___ = o.UnboxArray();
            Unbox_sbyte(out x.m_eBoxType, a___[0]);
            return;
        }
        public static void Unbox(out GmsvRequestItemBoxSort[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestItemBoxSort[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestItemBoxSort(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// Named form of the one-sbyte read.
        /// </summary>
        public static void Unbox_GmsvRequestItemBoxSort(out GmsvRequestItemBoxSort x, IDecoded o)
        {
            x = new GmsvRequestItemBoxSort();
            var a___ = o.UnboxArray();
            Unbox_sbyte(out x.m_eBoxType, a___[0]);
            return;
        }
        public static void Unbox_GmsvRequestItemBoxSort(out GmsvRequestItemBoxSort[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new GmsvRequestItemBoxSort[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                Unbox_GmsvRequestItemBoxSort(out x[i__], a__[i__]);
            }
            return;
        }
        /// <summary>
        /// A one-element object[] holding the boxed box type.
        /// </summary>
        public static object Box(GmsvRequestItemBoxSort x)
        {
            return new object[] { Box_sbyte(x.m_eBoxType) };
        }
        public static object Box(GmsvRequestItemBoxSort[] x)
        {
            return x.Select(y => Box_GmsvRequestItemBoxSort(y)).ToArray();
        }
        public static object Box_GmsvRequestItemBoxSort(GmsvRequestItemBoxSort x)
        {
            return new object[] { Box_sbyte(x.m_eBoxType) };
        }
        public static object Box_GmsvRequestItemBoxSort(GmsvRequestItemBoxSort[] x)
        {
            return x.Select(y => Box_GmsvRequestItemBoxSort(y)).ToArray();
        }
        /// <summary>
        /// Reads twelve positions: reward id at 0, base money at 1, additional money at 2, then
        /// nine t_Commodity values at 3 through 11, one for each field named after a class. Each
        /// commodity element is decoded by Unbox_t_Commodity, whose single or array overload
        /// follows the declared type of the field.
        /// </summary>
        public static void Unbox(out t_RewardDataOne x, IDecoded o)
        {
            x = new t_RewardDataOne();
            var a___ = o.UnboxArray();
            Unbox_RewardId(out x.m_id, a___[0]);
            Unbox_uint(out x.m_Money, a___[1]);
            Unbox_uint(out x.m_AdditionalMoney, a___[2]);
            Unbox_t_Commodity(out x.m_ItemFighter, a___[3]);
            Unbox_t_Commodity(out x.m_ItemRouge, a___[4]);
            Unbox_t_Commodity(out x.m_ItemMage, a___[5]);
            Unbox_t_Commodity(out x.m_ItemBerserk, a___[6]);
            Unbox_t_Commodity(out x.m_ItemHunter, a___[7]);
            Unbox_t_Commodity(out x.m_ItemArchmage, a___[8]);
            Unbox_t_Commodity(out x.m_ItemKnight, a___[9]);
            Unbox_t_Commodity(out x.m_ItemAssassin, a___[10]);
            Unbox_t_Commodity(out x.m_ItemSummoner, a___[11]);
            return;
        }
        /// <summary>
        /// Delegates each element to Unbox_t_RewardDataOne, so that method decides the per-element
        /// layout.
        /// </summary>
        public static void Unbox(out t_RewardDataOne[] x, IDecoded o)
        {
            var a__ = o.UnboxArray();
            x = new t_RewardDataOne[a__.Length];
            for(var i__ = 0 ; i__ < a__.Length ; i__++)
            {
                // Encoded element i becomes x[i__], so the reward order in the encoding is kept in
                // the result.
                Unbox_t_RewardDataOne(out x[i__], a__[i__]);
            }
            return;
        }
    }
}
