/*
 * Converts treasure-box data types to and from a positional form. Each Box method turns an
 * instance into an object array whose slots hold its fields, each boxed by the helper for that
 * field's type, in a fixed order. Each Unbox method rebuilds an instance from an IDecoded value by
 * calling UnboxArray and reading those same slots by index. For each type there are two equivalent
 * single-value entry points, a generic Box or Unbox overload and a type-named one, plus array
 * forms that map element by element onto the type-named version. Nested fields are passed to the
 * boxers of their own types, so a message becomes a tree of arrays, and the methods keep no state
 * between calls.
 */
using System.Linq;
using SolteRex;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes eight fields into an eight-slot array in this order: id, name message id, icon,
        /// category, level, model, model effect and sort order. Any decoder for this type must read
        /// the slots in the same order, and inserting or reordering a field shifts every later
        /// index.
        /// </summary>
        public static object Box_DropTreasureBoxCli(DropTreasureBoxCli x)
        {
            return new object[]
            {
                Box_TreasureBoxId(x.m_TreasureBoxId),
                Box_MessageDataId(x.m_TreasureBoxNameId),
                Box_uint(x.m_IconId),
                Box_TreasureBoxCategoryID(x.m_CategoryID),
                Box_short(x.m_BoxLevel),
                Box_uint(x.m_ModelId),
                Box_EffectId(x.m_ModelEffectId),
                Box_uint(x.m_SortOrder),
            };
        }
        /// <summary>
        /// Maps each element through the single-value overload and materializes the result with
        /// ToArray, so there is one boxed entry per input element in the same order. An empty array
        /// yields an empty array, and a null array makes Select throw ArgumentNullException.
        /// </summary>
        public static object Box_DropTreasureBoxCli(DropTreasureBoxCli[] x) { return x.Select(y => Box_DropTreasureBoxCli(y)).ToArray(); }
        /// <summary>
        /// Generic-overload entry point for the header. Its body matches
        /// Unbox_DropTreasureBoxHeaderCli, so any change to the slot layout must be made in both.
        /// Slot 0 holds the drop boxes and slot 1 holds the category settings, mirroring Box below.
        /// </summary>
        public static void Unbox(out DropTreasureBoxHeaderCli x, IDecoded o)
        {
            // x is constructed before any field is filled, because each field is then written
            // through an out argument on a member of x.
            x = new DropTreasureBoxHeaderCli();
            var o_elems = o.UnboxArray();
            // Decoding is delegated to whichever Unbox_DropTreasureBoxCli overload matches the
            // declared type of m_DropTreasureBoxes.
            Unbox_DropTreasureBoxCli(out x.m_DropTreasureBoxes, o_elems[0]);
            Unbox_TreasureBoxCategorySettingCli(out x.m_CategorySettings, o_elems[1]);
        }
        /// <summary>
        /// UnboxArray runs before allocation so that the result length can come from the input: one
        /// header per decoded element, filled in order by the type-named decoder. An empty input
        /// gives an empty result.
        /// </summary>
        public static void Unbox(out DropTreasureBoxHeaderCli[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new DropTreasureBoxHeaderCli[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_DropTreasureBoxHeaderCli(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Same two-slot layout as the generic Unbox above. Only indexes 0 and 1 are read, so extra
        /// trailing elements are ignored, while a decoded array with fewer than two elements makes
        /// the index access fail.
        /// </summary>
        public static void Unbox_DropTreasureBoxHeaderCli(out DropTreasureBoxHeaderCli x, IDecoded o)
        {
            x = new DropTreasureBoxHeaderCli();
            var o_elems = o.UnboxArray();
            Unbox_DropTreasureBoxCli(out x.m_DropTreasureBoxes, o_elems[0]);
            Unbox_TreasureBoxCategorySettingCli(out x.m_CategorySettings, o_elems[1]);
        }
        /// <summary>
        /// Routes every element through the type-named single-value decoder, so both array
        /// overloads produce the same result.
        /// </summary>
        public static void Unbox_DropTreasureBoxHeaderCli(out DropTreasureBoxHeaderCli[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new DropTreasureBoxHeaderCli[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_DropTreasureBoxHeaderCli(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Produces the two-slot layout that the header Unbox methods read: slot 0 holds the boxed
        /// drop boxes and slot 1 holds the boxed category settings. For example, if
        /// m_DropTreasureBoxes is an array of two boxes, slot 0 is itself a two-element array of
        /// eight-slot arrays.
        /// </summary>
        public static object Box(DropTreasureBoxHeaderCli x)
        {
            return new object[]
            {
                Box_DropTreasureBoxCli(x.m_DropTreasureBoxes),
                Box_TreasureBoxCategorySettingCli(x.m_CategorySettings),
            };
        }
        /// <summary>
        /// Each element goes through Box_DropTreasureBoxHeaderCli rather than Box. Both
        /// single-value forms must therefore stay identical, or boxing an array and boxing one
        /// header would give different shapes.
        /// </summary>
        public static object Box(DropTreasureBoxHeaderCli[] x) { return x.Select(y => Box_DropTreasureBoxHeaderCli(y)).ToArray(); }
        /// <summary>
        /// Same body as Box(DropTreasureBoxHeaderCli); keep the two in step.
        /// </summary>
        public static object Box_DropTreasureBoxHeaderCli(DropTreasureBoxHeaderCli x)
        {
            return new object[]
            {
                Box_DropTreasureBoxCli(x.m_DropTreasureBoxes),
                Box_TreasureBoxCategorySettingCli(x.m_CategorySettings),
            };
        }
        public static object Box_DropTreasureBoxHeaderCli(DropTreasureBoxHeaderCli[] x) { return x.Select(y => Box_DropTreasureBoxHeaderCli(y)).ToArray(); }
        /// <summary>
        /// Two slots: slot 0 is the character UID stored in m_droppedUid and slot 1 is the treasure
        /// box id, in the order Box writes them.
        /// </summary>
        public static void Unbox(out GmsvDroppedTreasureBoxEffect x, IDecoded o)
        {
            x = new GmsvDroppedTreasureBoxEffect();
            var o_elems = o.UnboxArray();
            Unbox_CharacterUID(out x.m_droppedUid, o_elems[0]);
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[1]);
        }
        /// <summary>
        /// Length comes from the decoded array, and each element must itself be a two-slot array as
        /// described above.
        /// </summary>
        public static void Unbox(out GmsvDroppedTreasureBoxEffect[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvDroppedTreasureBoxEffect[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvDroppedTreasureBoxEffect(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Type-named twin of the generic Unbox for this effect. The array forms call this version,
        /// so a layout change made only in the generic overload would not reach array decoding.
        /// </summary>
        public static void Unbox_GmsvDroppedTreasureBoxEffect(out GmsvDroppedTreasureBoxEffect x, IDecoded o)
        {
            x = new GmsvDroppedTreasureBoxEffect();
            var o_elems = o.UnboxArray();
            Unbox_CharacterUID(out x.m_droppedUid, o_elems[0]);
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[1]);
        }
        public static void Unbox_GmsvDroppedTreasureBoxEffect(out GmsvDroppedTreasureBoxEffect[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvDroppedTreasureBoxEffect[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvDroppedTreasureBoxEffect(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Writes the UID first and the box id second. Swapping them would pass each value to the
        /// other field's decoder on the way back.
        /// </summary>
        public static object Box(GmsvDroppedTreasureBoxEffect x)
        {
            return new object[]
            {
                Box_CharacterUID(x.m_droppedUid),
                Box_TreasureBoxId(x.m_TreasureBoxId),
            };
        }
        /// <summary>
        /// One two-slot array per effect, in input order.
        /// </summary>
        public static object Box(GmsvDroppedTreasureBoxEffect[] x) { return x.Select(y => Box_GmsvDroppedTreasureBoxEffect(y)).ToArray(); }
        public static object Box_GmsvDroppedTreasureBoxEffect(GmsvDroppedTreasureBoxEffect x)
        {
            return new object[]
            {
                Box_CharacterUID(x.m_droppedUid),
                Box_TreasureBoxId(x.m_TreasureBoxId),
            };
        }
        public static object Box_GmsvDroppedTreasureBoxEffect(GmsvDroppedTreasureBoxEffect[] x) { return x.Select(y => Box_GmsvDroppedTreasureBoxEffect(y)).ToArray(); }
        /// <summary>
        /// Three slots: index 0 is the confirmed flag, index 1 is the box id and index 2 is the
        /// count m_Num.
        /// </summary>
        public static void Unbox(out TreasureBox x, IDecoded o)
        {
            x = new TreasureBox();
            var o_elems = o.UnboxArray();
            Unbox_bool(out x.m_Confirmed, o_elems[0]);
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[1]);
            Unbox_uint(out x.m_Num, o_elems[2]);
        }
        /// <summary>
        /// Allocates one TreasureBox per decoded element, then decodes each element with the
        /// three-slot layout.
        /// </summary>
        public static void Unbox(out TreasureBox[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new TreasureBox[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_TreasureBox(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Other decoders in this file call this method for their box-list fields. Changing its
        /// slot order therefore also changes how those messages are read.
        /// </summary>
        public static void Unbox_TreasureBox(out TreasureBox x, IDecoded o)
        {
            x = new TreasureBox();
            var o_elems = o.UnboxArray();
            Unbox_bool(out x.m_Confirmed, o_elems[0]);
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[1]);
            Unbox_uint(out x.m_Num, o_elems[2]);
        }
        /// <summary>
        /// Array form used whenever a field of type TreasureBox[] is decoded. An empty decoded
        /// array gives a zero-length result.
        /// </summary>
        public static void Unbox_TreasureBox(out TreasureBox[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new TreasureBox[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_TreasureBox(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Worked example: a box with m_Confirmed true and m_Num 3 boxes to {Box_bool(true),
        /// Box_TreasureBoxId(id), Box_uint(3)}. Unbox_TreasureBox then reads index 0 back into
        /// m_Confirmed and index 2 into m_Num.
        /// </summary>
        public static object Box(TreasureBox x)
        {
            return new object[]
            {
                Box_bool(x.m_Confirmed),
                Box_TreasureBoxId(x.m_TreasureBoxId),
                Box_uint(x.m_Num),
            };
        }
        public static object Box(TreasureBox[] x) { return x.Select(y => Box_TreasureBox(y)).ToArray(); }
        /// <summary>
        /// Identical to Box(TreasureBox). The array overloads and nested boxers in this file call
        /// this name.
        /// </summary>
        public static object Box_TreasureBox(TreasureBox x)
        {
            return new object[]
            {
                Box_bool(x.m_Confirmed),
                Box_TreasureBoxId(x.m_TreasureBoxId),
                Box_uint(x.m_Num),
            };
        }
        public static object Box_TreasureBox(TreasureBox[] x) { return x.Select(y => Box_TreasureBox(y)).ToArray(); }
        /// <summary>
        /// A single slot holds the boxes and is decoded through Unbox_TreasureBox. The overload
        /// that runs follows the field's declared type, so for an array field one TreasureBox is
        /// built per element.
        /// </summary>
        public static void Unbox(out GmsvSyncHavingTreasureBoxes x, IDecoded o)
        {
            x = new GmsvSyncHavingTreasureBoxes();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBox(out x.m_TreasureBoxes, o_elems[0]);
        }
        public static void Unbox(out GmsvSyncHavingTreasureBoxes[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvSyncHavingTreasureBoxes[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvSyncHavingTreasureBoxes(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvSyncHavingTreasureBoxes(out GmsvSyncHavingTreasureBoxes x, IDecoded o)
        {
            x = new GmsvSyncHavingTreasureBoxes();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBox(out x.m_TreasureBoxes, o_elems[0]);
        }
        public static void Unbox_GmsvSyncHavingTreasureBoxes(out GmsvSyncHavingTreasureBoxes[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvSyncHavingTreasureBoxes[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvSyncHavingTreasureBoxes(out x[i], o_elems[i]);
        }
        /// <summary>
        /// The boxed form is a one-slot array. GmsvSyncDroppedTreasureBoxes produces the same
        /// shape, so a reader must know from context which of the two messages it holds.
        /// </summary>
        public static object Box(GmsvSyncHavingTreasureBoxes x)
        {
            return new object[]
            {
                Box_TreasureBox(x.m_TreasureBoxes),
            };
        }
        public static object Box(GmsvSyncHavingTreasureBoxes[] x) { return x.Select(y => Box_GmsvSyncHavingTreasureBoxes(y)).ToArray(); }
        public static object Box_GmsvSyncHavingTreasureBoxes(GmsvSyncHavingTreasureBoxes x)
        {
            return new object[]
            {
                Box_TreasureBox(x.m_TreasureBoxes),
            };
        }
        public static object Box_GmsvSyncHavingTreasureBoxes(GmsvSyncHavingTreasureBoxes[] x) { return x.Select(y => Box_GmsvSyncHavingTreasureBoxes(y)).ToArray(); }
        /// <summary>
        /// Same one-slot layout as the having-boxes sync message, decoded through the same
        /// Unbox_TreasureBox helper.
        /// </summary>
        public static void Unbox(out GmsvSyncDroppedTreasureBoxes x, IDecoded o)
        {
            x = new GmsvSyncDroppedTreasureBoxes();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBox(out x.m_TreasureBoxes, o_elems[0]);
        }
        public static void Unbox(out GmsvSyncDroppedTreasureBoxes[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvSyncDroppedTreasureBoxes[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvSyncDroppedTreasureBoxes(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvSyncDroppedTreasureBoxes(out GmsvSyncDroppedTreasureBoxes x, IDecoded o)
        {
            x = new GmsvSyncDroppedTreasureBoxes();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBox(out x.m_TreasureBoxes, o_elems[0]);
        }
        public static void Unbox_GmsvSyncDroppedTreasureBoxes(out GmsvSyncDroppedTreasureBoxes[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvSyncDroppedTreasureBoxes[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvSyncDroppedTreasureBoxes(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Slot 0 is the boxed box list. Two such messages with equal contents box to structurally
        /// equal arrays.
        /// </summary>
        public static object Box(GmsvSyncDroppedTreasureBoxes x)
        {
            return new object[]
            {
                Box_TreasureBox(x.m_TreasureBoxes),
            };
        }
        public static object Box(GmsvSyncDroppedTreasureBoxes[] x) { return x.Select(y => Box_GmsvSyncDroppedTreasureBoxes(y)).ToArray(); }
        public static object Box_GmsvSyncDroppedTreasureBoxes(GmsvSyncDroppedTreasureBoxes x)
        {
            return new object[]
            {
                Box_TreasureBox(x.m_TreasureBoxes),
            };
        }
        public static object Box_GmsvSyncDroppedTreasureBoxes(GmsvSyncDroppedTreasureBoxes[] x) { return x.Select(y => Box_GmsvSyncDroppedTreasureBoxes(y)).ToArray(); }
        /// <summary>
        /// This request has no fields: the result is a fresh default instance and no member is set
        /// from the input.
        /// </summary>
        public static void Unbox(out GmsvDroppedTreasureBoxesRequest x, IDecoded o)
        {
            x = new GmsvDroppedTreasureBoxesRequest();
            var o_elems = o.UnboxArray();
        }
        /// <summary>
        /// Each decoded element becomes one default request, so the result length equals the input
        /// count even though the elements carry no data.
        /// </summary>
        public static void Unbox(out GmsvDroppedTreasureBoxesRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvDroppedTreasureBoxesRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvDroppedTreasureBoxesRequest(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvDroppedTreasureBoxesRequest(out GmsvDroppedTreasureBoxesRequest x, IDecoded o)
        {
            x = new GmsvDroppedTreasureBoxesRequest();
            var o_elems = o.UnboxArray();
        }
        public static void Unbox_GmsvDroppedTreasureBoxesRequest(out GmsvDroppedTreasureBoxesRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvDroppedTreasureBoxesRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvDroppedTreasureBoxesRequest(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Boxes to an empty array, which the Unbox methods accept because they read no slots.
        /// </summary>
        public static object Box(GmsvDroppedTreasureBoxesRequest x)
        {
            return new object[]
            {
            };
        }
        /// <summary>
        /// Produces an array of empty arrays, one per request.
        /// </summary>
        public static object Box(GmsvDroppedTreasureBoxesRequest[] x) { return x.Select(y => Box_GmsvDroppedTreasureBoxesRequest(y)).ToArray(); }
        public static object Box_GmsvDroppedTreasureBoxesRequest(GmsvDroppedTreasureBoxesRequest x)
        {
            return new object[]
            {
            };
        }
        public static object Box_GmsvDroppedTreasureBoxesRequest(GmsvDroppedTreasureBoxesRequest[] x) { return x.Select(y => Box_GmsvDroppedTreasureBoxesRequest(y)).ToArray(); }
        /// <summary>
        /// Field-less request: the result is a new default instance whatever the decoded value
        /// contains.
        /// </summary>
        public static void Unbox(out GmsvHavingTreasureBoxesRequest x, IDecoded o)
        {
            x = new GmsvHavingTreasureBoxesRequest();
            var o_elems = o.UnboxArray();
        }
        public static void Unbox(out GmsvHavingTreasureBoxesRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvHavingTreasureBoxesRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvHavingTreasureBoxesRequest(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvHavingTreasureBoxesRequest(out GmsvHavingTreasureBoxesRequest x, IDecoded o)
        {
            x = new GmsvHavingTreasureBoxesRequest();
            var o_elems = o.UnboxArray();
        }
        public static void Unbox_GmsvHavingTreasureBoxesRequest(out GmsvHavingTreasureBoxesRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvHavingTreasureBoxesRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvHavingTreasureBoxesRequest(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Boxes to an empty array, the same shape as the dropped-boxes request, so the two
        /// requests cannot be told apart by their boxed form.
        /// </summary>
        public static object Box(GmsvHavingTreasureBoxesRequest x)
        {
            return new object[]
            {
            };
        }
        public static object Box(GmsvHavingTreasureBoxesRequest[] x) { return x.Select(y => Box_GmsvHavingTreasureBoxesRequest(y)).ToArray(); }
        public static object Box_GmsvHavingTreasureBoxesRequest(GmsvHavingTreasureBoxesRequest x)
        {
            return new object[]
            {
            };
        }
        public static object Box_GmsvHavingTreasureBoxesRequest(GmsvHavingTreasureBoxesRequest[] x) { return x.Select(y => Box_GmsvHavingTreasureBoxesRequest(y)).ToArray(); }
        /// <summary>
        /// Three slots: index 0 is the commodity, index 1 is the 64-bit item UID and index 2 is the
        /// 32-bit price.
        /// </summary>
        public static void Unbox(out GotTreasure x, IDecoded o)
        {
            x = new GotTreasure();
            var o_elems = o.UnboxArray();
            Unbox_t_Commodity(out x.commodity, o_elems[0]);
            Unbox_ulong(out x.itemUID, o_elems[1]);
            Unbox_uint(out x.price, o_elems[2]);
        }
        public static void Unbox(out GotTreasure[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GotTreasure[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GotTreasure(out x[i], o_elems[i]);
        }
        /// <summary>
        /// This decoder is reused for the created item of GmsvGetTreasureBoxInItem and for the
        /// stored treasures of the storage result, so its layout is shared by both.
        /// </summary>
        public static void Unbox_GotTreasure(out GotTreasure x, IDecoded o)
        {
            x = new GotTreasure();
            var o_elems = o.UnboxArray();
            Unbox_t_Commodity(out x.commodity, o_elems[0]);
            Unbox_ulong(out x.itemUID, o_elems[1]);
            Unbox_uint(out x.price, o_elems[2]);
        }
        public static void Unbox_GotTreasure(out GotTreasure[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GotTreasure[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GotTreasure(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Writes commodity, then item UID, then price. This is the order the GotTreasure decoders
        /// read by index.
        /// </summary>
        public static object Box(GotTreasure x)
        {
            return new object[]
            {
                Box_t_Commodity(x.commodity),
                Box_ulong(x.itemUID),
                Box_uint(x.price),
            };
        }
        public static object Box(GotTreasure[] x) { return x.Select(y => Box_GotTreasure(y)).ToArray(); }
        public static object Box_GotTreasure(GotTreasure x)
        {
            return new object[]
            {
                Box_t_Commodity(x.commodity),
                Box_ulong(x.itemUID),
                Box_uint(x.price),
            };
        }
        public static object Box_GotTreasure(GotTreasure[] x) { return x.Select(y => Box_GotTreasure(y)).ToArray(); }
        /// <summary>
        /// Three slots: box id, then m_OpenNum, then the created item data. The item data is
        /// decoded by the GotTreasure decoders, so its own three-slot layout nests inside slot 2.
        /// </summary>
        public static void Unbox(out GmsvGetTreasureBoxInItem x, IDecoded o)
        {
            x = new GmsvGetTreasureBoxInItem();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[0]);
            Unbox_uint(out x.m_OpenNum, o_elems[1]);
            Unbox_GotTreasure(out x.m_CreatedItemData, o_elems[2]);
        }
        public static void Unbox(out GmsvGetTreasureBoxInItem[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvGetTreasureBoxInItem[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvGetTreasureBoxInItem(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvGetTreasureBoxInItem(out GmsvGetTreasureBoxInItem x, IDecoded o)
        {
            x = new GmsvGetTreasureBoxInItem();
            var o_elems = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, o_elems[0]);
            Unbox_uint(out x.m_OpenNum, o_elems[1]);
            Unbox_GotTreasure(out x.m_CreatedItemData, o_elems[2]);
        }
        public static void Unbox_GmsvGetTreasureBoxInItem(out GmsvGetTreasureBoxInItem[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvGetTreasureBoxInItem[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvGetTreasureBoxInItem(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Slot 2 holds whatever the matching Box_GotTreasure overload returns for
        /// m_CreatedItemData: a single three-slot array, or an array of them if the field is an
        /// array.
        /// </summary>
        public static object Box(GmsvGetTreasureBoxInItem x)
        {
            return new object[]
            {
                Box_TreasureBoxId(x.m_TreasureBoxId),
                Box_uint(x.m_OpenNum),
                Box_GotTreasure(x.m_CreatedItemData),
            };
        }
        public static object Box(GmsvGetTreasureBoxInItem[] x) { return x.Select(y => Box_GmsvGetTreasureBoxInItem(y)).ToArray(); }
        public static object Box_GmsvGetTreasureBoxInItem(GmsvGetTreasureBoxInItem x)
        {
            return new object[]
            {
                Box_TreasureBoxId(x.m_TreasureBoxId),
                Box_uint(x.m_OpenNum),
                Box_GotTreasure(x.m_CreatedItemData),
            };
        }
        public static object Box_GmsvGetTreasureBoxInItem(GmsvGetTreasureBoxInItem[] x) { return x.Select(y => Box_GmsvGetTreasureBoxInItem(y)).ToArray(); }
        /// <summary>
        /// Field-less storage-check request: decoding yields a default instance and no member is
        /// read from the input.
        /// </summary>
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageRequest x, IDecoded o)
        {
            x = new GmsvCheckTemporaryTreasureStorageRequest();
            var o_elems = o.UnboxArray();
        }
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvCheckTemporaryTreasureStorageRequest(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvCheckTemporaryTreasureStorageRequest(out GmsvCheckTemporaryTreasureStorageRequest x, IDecoded o)
        {
            x = new GmsvCheckTemporaryTreasureStorageRequest();
            var o_elems = o.UnboxArray();
        }
        public static void Unbox_GmsvCheckTemporaryTreasureStorageRequest(out GmsvCheckTemporaryTreasureStorageRequest[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageRequest[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvCheckTemporaryTreasureStorageRequest(out x[i], o_elems[i]);
        }
        /// <summary>
        /// Boxes to an empty array, so the request travels with no payload.
        /// </summary>
        public static object Box(GmsvCheckTemporaryTreasureStorageRequest x)
        {
            return new object[]
            {
            };
        }
        public static object Box(GmsvCheckTemporaryTreasureStorageRequest[] x) { return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageRequest(y)).ToArray(); }
        public static object Box_GmsvCheckTemporaryTreasureStorageRequest(GmsvCheckTemporaryTreasureStorageRequest x)
        {
            return new object[]
            {
            };
        }
        public static object Box_GmsvCheckTemporaryTreasureStorageRequest(GmsvCheckTemporaryTreasureStorageRequest[] x) { return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageRequest(y)).ToArray(); }
        /// <summary>
        /// Slot 0 is the storedAnyItems flag and slot 1 holds the stored treasures, read through
        /// the GotTreasure decoders. Both slots are always read, whatever the flag's value.
        /// </summary>
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageResult x, IDecoded o)
        {
            x = new GmsvCheckTemporaryTreasureStorageResult();
            var o_elems = o.UnboxArray();
            Unbox_bool(out x.storedAnyItems, o_elems[0]);
            Unbox_GotTreasure(out x.storedTreasures, o_elems[1]);
        }
        /// <summary>
        /// One result per decoded element, each needing at least the two slots above.
        /// </summary>
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageResult[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageResult[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvCheckTemporaryTreasureStorageResult(out x[i], o_elems[i]);
        }
        public static void Unbox_GmsvCheckTemporaryTreasureStorageResult(out GmsvCheckTemporaryTreasureStorageResult x, IDecoded o)
        {
            x = new GmsvCheckTemporaryTreasureStorageResult();
            var o_elems = o.UnboxArray();
            Unbox_bool(out x.storedAnyItems, o_elems[0]);
            Unbox_GotTreasure(out x.storedTreasures, o_elems[1]);
        }
        public static void Unbox_GmsvCheckTemporaryTreasureStorageResult(out GmsvCheckTemporaryTreasureStorageResult[] x, IDecoded o)
        {
            var o_elems = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageResult[o_elems.Length];
            for (int i = 0; i < o_elems.Length; i++) Unbox_GmsvCheckTemporaryTreasureStorageResult(out x[i], o_elems[i]);
        }
        /// <summary>
        /// The flag is written before the treasures, matching the indexes used by both Unbox forms
        /// of this result.
        /// </summary>
        public static object Box(GmsvCheckTemporaryTreasureStorageResult x)
        {
            return new object[]
            {
                Box_bool(x.storedAnyItems),
                Box_GotTreasure(x.storedTreasures),
            };
        }
        public static object Box(GmsvCheckTemporaryTreasureStorageResult[] x) { return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageResult(y)).ToArray(); }
        public static object Box_GmsvCheckTemporaryTreasureStorageResult(GmsvCheckTemporaryTreasureStorageResult x)
        {
            return new object[]
            {
                Box_bool(x.storedAnyItems),
                Box_GotTreasure(x.storedTreasures),
            };
        }
        /// <summary>
        /// Maps each result through Box_GmsvCheckTemporaryTreasureStorageResult. The output order
        /// and length follow the input, and an empty input gives an empty array.
        /// </summary>
        public static object Box_GmsvCheckTemporaryTreasureStorageResult(GmsvCheckTemporaryTreasureStorageResult[] x) { return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageResult(y)).ToArray(); }
    }
}
