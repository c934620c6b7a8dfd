/*
 * Converts a set of ID wrapper types, each built from a single uint, to and from the decoded form
 * used by the rest of the Boxers class. Decoding reads an IDecoded node as a uint through
 * Unbox_uint and passes it to the wrapper's constructor. For arrays, UnboxArray returns one child
 * node per element, and each child is decoded through the type-prefixed single-value method.
 * Encoding goes the other way: a wrapper passes its Value to another Box overload, and an array is
 * mapped element by element into an object array. For each type, the overloaded Unbox/Box names
 * and the prefixed Unbox_/Box_ names do the same work, and no fields are read or written.
 */
using System.Linq;
namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Maps each element through the single-value Box_CategoryForQuest overload and collects
        /// the results, in input order, into an object[] of the same length, which is returned
        /// typed as object. An empty input gives an empty array. A null input makes LINQ's Select
        /// throw ArgumentNullException.
        /// </summary>
        public static object Box_CategoryForQuest(CategoryForQuest[] x)
        {
            return x.Select(y => Box_CategoryForQuest(y)).ToArray<object>();
        }
        /// <summary>
        /// Overload resolution picks this method when the out argument is a single MessageWindowId.
        /// A node that decodes to 7 yields MessageWindowId(7), the same result as
        /// Unbox_MessageWindowId.
        /// </summary>
        public static void Unbox(out MessageWindowId x, IDecoded o)
        {
            // v needs no initial value because Unbox_uint must assign it through its out parameter
            // before the constructor reads it.
            uint v;
            Unbox_uint(out v, o);
            x = new MessageWindowId(v);
        }
        public static void Unbox(out MessageWindowId[] x, IDecoded o)
        {
            // The array's length comes from the number of child nodes. Three children give a
            // three-slot array, filled at indexes 0, 1 and 2.
            IDecoded[] a = o.UnboxArray();
            x = new MessageWindowId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                // Calls the prefixed single-value method instead of the overloaded Unbox, so the
                // element decoder is chosen by name. Each result is written straight into its slot
                // through out x[i].
                Unbox_MessageWindowId(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same decoding as the overloaded Unbox for one MessageWindowId. The array loops above and
        /// below call this name.
        /// </summary>
        public static void Unbox_MessageWindowId(out MessageWindowId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new MessageWindowId(v);
        }
        public static void Unbox_MessageWindowId(out MessageWindowId[] x, IDecoded o)
        {
            // Same steps as the overloaded array Unbox above: size from the child count, then
            // decode each child in order.
            IDecoded[] a = o.UnboxArray();
            x = new MessageWindowId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_MessageWindowId(out x[i], a[i]);
            }
        }
        public static object Box(MessageWindowId x)
        {
            // The result is whatever the Box overload for Value's type returns for the raw number.
            // Nothing specific to MessageWindowId is added, so two wrapper types holding the same
            // number encode identically.
            return Box(x.Value);
        }
        public static object Box(MessageWindowId[] x)
        {
            // ToArray<object> fixes the element type to object. Two IDs holding 5 and 9 become a
            // two-element object[] holding Box of 5 and Box of 9, in that order.
            return x.Select(y => Box_MessageWindowId(y)).ToArray<object>();
        }
        public static object Box_MessageWindowId(MessageWindowId x)
        {
            return Box(x.Value);
        }
        public static object Box_MessageWindowId(MessageWindowId[] x)
        {
            return x.Select(y => Box_MessageWindowId(y)).ToArray<object>();
        }
        public static void Unbox(out MessageWindowMessageId x, IDecoded o)
        {
            uint v;
            // If Unbox_uint throws for this node, the exception propagates and no
            // MessageWindowMessageId is constructed.
            Unbox_uint(out v, o);
            x = new MessageWindowMessageId(v);
        }
        public static void Unbox(out MessageWindowMessageId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // An empty child list gives a zero-length array, and the loop body never runs.
            x = new MessageWindowMessageId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_MessageWindowMessageId(out x[i], a[i]);
            }
        }
        public static void Unbox_MessageWindowMessageId(out MessageWindowMessageId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new MessageWindowMessageId(v);
        }
        public static void Unbox_MessageWindowMessageId(out MessageWindowMessageId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new MessageWindowMessageId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_MessageWindowMessageId(out x[i], a[i]);
            }
        }
        public static object Box(MessageWindowMessageId x)
        {
            // Box and Box_MessageWindowMessageId both reduce to Box(x.Value), so either name
            // produces the same encoding.
            return Box(x.Value);
        }
        public static object Box(MessageWindowMessageId[] x)
        {
            // Select is lazy. ToArray enumerates it once, calling Box_MessageWindowMessageId once
            // per element.
            return x.Select(y => Box_MessageWindowMessageId(y)).ToArray<object>();
        }
        public static object Box_MessageWindowMessageId(MessageWindowMessageId x)
        {
            return Box(x.Value);
        }
        public static object Box_MessageWindowMessageId(MessageWindowMessageId[] x)
        {
            return x.Select(y => Box_MessageWindowMessageId(y)).ToArray<object>();
        }
        public static void Unbox(out BattleUIWidgetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // A node that decodes to 42 becomes BattleUIWidgetId(42). No range check is made here
            // beyond what Unbox_uint and the constructor apply.
            x = new BattleUIWidgetId(v);
        }
        public static void Unbox(out BattleUIWidgetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetId[a.Length];
            // The loop bound, a.Length, is the same value used to size x, so every index written
            // is in range.
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetId(out x[i], a[i]);
            }
        }
        public static void Unbox_BattleUIWidgetId(out BattleUIWidgetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIWidgetId(v);
        }
        public static void Unbox_BattleUIWidgetId(out BattleUIWidgetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetId(out x[i], a[i]);
            }
        }
        public static object Box(BattleUIWidgetId x)
        {
            return Box(x.Value);
        }
        public static object Box(BattleUIWidgetId[] x)
        {
            // Element order is kept: the boxed value at index i comes from x[i].
            return x.Select(y => Box_BattleUIWidgetId(y)).ToArray<object>();
        }
        public static object Box_BattleUIWidgetId(BattleUIWidgetId x)
        {
            return Box(x.Value);
        }
        public static object Box_BattleUIWidgetId(BattleUIWidgetId[] x)
        {
            return x.Select(y => Box_BattleUIWidgetId(y)).ToArray<object>();
        }
        public static void Unbox(out BattleUIWidgetSetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIWidgetSetId(v);
        }
        /// <summary>
        /// Chosen when the out variable is a BattleUIWidgetSetId[]. For a single
        /// BattleUIWidgetSetId, the single-value overload above is picked instead.
        /// </summary>
        public static void Unbox(out BattleUIWidgetSetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetSetId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetSetId(out x[i], a[i]);
            }
        }
        public static void Unbox_BattleUIWidgetSetId(out BattleUIWidgetSetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIWidgetSetId(v);
        }
        public static void Unbox_BattleUIWidgetSetId(out BattleUIWidgetSetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetSetId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                // Children are decoded strictly in index order, so a failure at index i stops the
                // loop before any later child is read.
                Unbox_BattleUIWidgetSetId(out x[i], a[i]);
            }
        }
        public static object Box(BattleUIWidgetSetId x)
        {
            return Box(x.Value);
        }
        public static object Box(BattleUIWidgetSetId[] x)
        {
            // An empty input returns an empty object[], not null.
            return x.Select(y => Box_BattleUIWidgetSetId(y)).ToArray<object>();
        }
        public static object Box_BattleUIWidgetSetId(BattleUIWidgetSetId x)
        {
            return Box(x.Value);
        }
        public static object Box_BattleUIWidgetSetId(BattleUIWidgetSetId[] x)
        {
            return x.Select(y => Box_BattleUIWidgetSetId(y)).ToArray<object>();
        }
        public static void Unbox(out BattleUIValueId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // The decoded uint reaches the constructor unchanged: 300 decodes to
            // BattleUIValueId(300).
            x = new BattleUIValueId(v);
        }
        public static void Unbox(out BattleUIValueId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIValueId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIValueId(out x[i], a[i]);
            }
        }
        public static void Unbox_BattleUIValueId(out BattleUIValueId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIValueId(v);
        }
        public static void Unbox_BattleUIValueId(out BattleUIValueId[] x, IDecoded o)
        {
            // Calling UnboxArray on a node is how this code reaches its elements. Each element
            // node is then read as a uint through the single-value method.
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIValueId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIValueId(out x[i], a[i]);
            }
        }
        public static object Box(BattleUIValueId x)
        {
            // Encoding uses only x.Value. Any other state the wrapper might hold is not passed to
            // Box.
            return Box(x.Value);
        }
        public static object Box(BattleUIValueId[] x)
        {
            return x.Select(y => Box_BattleUIValueId(y)).ToArray<object>();
        }
        public static object Box_BattleUIValueId(BattleUIValueId x)
        {
            return Box(x.Value);
        }
        public static object Box_BattleUIValueId(BattleUIValueId[] x)
        {
            return x.Select(y => Box_BattleUIValueId(y)).ToArray<object>();
        }
        public static void Unbox(out BattleUIWidgetTextureId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIWidgetTextureId(v);
        }
        public static void Unbox(out BattleUIWidgetTextureId[] x, IDecoded o)
        {
            // The child count fixes the result size before any element is decoded.
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetTextureId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetTextureId(out x[i], a[i]);
            }
        }
        public static void Unbox_BattleUIWidgetTextureId(out BattleUIWidgetTextureId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // The texture ID is stored as the plain uint read from the node.
            x = new BattleUIWidgetTextureId(v);
        }
        public static void Unbox_BattleUIWidgetTextureId(out BattleUIWidgetTextureId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetTextureId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetTextureId(out x[i], a[i]);
            }
        }
        public static object Box(BattleUIWidgetTextureId x)
        {
            return Box(x.Value);
        }
        public static object Box(BattleUIWidgetTextureId[] x)
        {
            // Each boxed element is the result of Box(y.Value) through
            // Box_BattleUIWidgetTextureId. An input of length n gives an object[] of length n.
            return x.Select(y => Box_BattleUIWidgetTextureId(y)).ToArray<object>();
        }
        public static object Box_BattleUIWidgetTextureId(BattleUIWidgetTextureId x)
        {
            return Box(x.Value);
        }
        public static object Box_BattleUIWidgetTextureId(BattleUIWidgetTextureId[] x)
        {
            return x.Select(y => Box_BattleUIWidgetTextureId(y)).ToArray<object>();
        }
        public static void Unbox(out BattleUIWidgetColor x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // The colour arrives as one uint and is passed to the constructor as is. No splitting
            // into channels happens in this method.
            x = new BattleUIWidgetColor(v);
        }
        public static void Unbox(out BattleUIWidgetColor[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetColor[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetColor(out x[i], a[i]);
            }
        }
        public static void Unbox_BattleUIWidgetColor(out BattleUIWidgetColor x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new BattleUIWidgetColor(v);
        }
        public static void Unbox_BattleUIWidgetColor(out BattleUIWidgetColor[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new BattleUIWidgetColor[a.Length];
            // Same per-index decoding as the array overload above, using Unbox_BattleUIWidgetColor
            // for every slot.
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_BattleUIWidgetColor(out x[i], a[i]);
            }
        }
        public static object Box(BattleUIWidgetColor x)
        {
            // Encodes the colour through its single uint Value, so it takes the same boxed shape
            // as the ID types.
            return Box(x.Value);
        }
        public static object Box(BattleUIWidgetColor[] x)
        {
            return x.Select(y => Box_BattleUIWidgetColor(y)).ToArray<object>();
        }
        public static object Box_BattleUIWidgetColor(BattleUIWidgetColor x)
        {
            return Box(x.Value);
        }
        public static object Box_BattleUIWidgetColor(BattleUIWidgetColor[] x)
        {
            return x.Select(y => Box_BattleUIWidgetColor(y)).ToArray<object>();
        }
        public static void Unbox(out LotteryGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Reads a LotteryGroupId from its uint form. For example, a node decoding to 12
            // becomes LotteryGroupId(12).
            x = new LotteryGroupId(v);
        }
        public static void Unbox(out LotteryGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // A node with two children produces a LotteryGroupId[2], with slot 0 taken from the
            // first child.
            x = new LotteryGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_LotteryGroupId(out x[i], a[i]);
            }
        }
        public static void Unbox_LotteryGroupId(out LotteryGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new LotteryGroupId(v);
        }
        public static void Unbox_LotteryGroupId(out LotteryGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new LotteryGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_LotteryGroupId(out x[i], a[i]);
            }
        }
        public static object Box(LotteryGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box(LotteryGroupId[] x)
        {
            // A null array makes Select throw ArgumentNullException. An empty one returns an empty
            // object[].
            return x.Select(y => Box_LotteryGroupId(y)).ToArray<object>();
        }
        public static object Box_LotteryGroupId(LotteryGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box_LotteryGroupId(LotteryGroupId[] x)
        {
            return x.Select(y => Box_LotteryGroupId(y)).ToArray<object>();
        }
        public static void Unbox(out LotteryGroupSetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Wraps the uint from Unbox_uint. The set ID and the group ID above come from the same
            // uint read but end up as distinct types.
            x = new LotteryGroupSetId(v);
        }
        public static void Unbox(out LotteryGroupSetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new LotteryGroupSetId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_LotteryGroupSetId(out x[i], a[i]);
            }
        }
        public static void Unbox_LotteryGroupSetId(out LotteryGroupSetId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new LotteryGroupSetId(v);
        }
        public static void Unbox_LotteryGroupSetId(out LotteryGroupSetId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // Loop index i addresses both the child node array and the result array, which share a
            // length.
            x = new LotteryGroupSetId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_LotteryGroupSetId(out x[i], a[i]);
            }
        }
        public static object Box(LotteryGroupSetId x)
        {
            return Box(x.Value);
        }
        public static object Box(LotteryGroupSetId[] x)
        {
            // Maps each element through Box_LotteryGroupSetId, preserving element count and order.
            return x.Select(y => Box_LotteryGroupSetId(y)).ToArray<object>();
        }
        public static object Box_LotteryGroupSetId(LotteryGroupSetId x)
        {
            return Box(x.Value);
        }
        public static object Box_LotteryGroupSetId(LotteryGroupSetId[] x)
        {
            return x.Select(y => Box_LotteryGroupSetId(y)).ToArray<object>();
        }
        public static void Unbox(out ExceptMagicEffectId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // A decoded 8 becomes ExceptMagicEffectId(8). The wrapper does not change the number.
            x = new ExceptMagicEffectId(v);
        }
        public static void Unbox(out ExceptMagicEffectId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new ExceptMagicEffectId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ExceptMagicEffectId(out x[i], a[i]);
            }
        }
        public static void Unbox_ExceptMagicEffectId(out ExceptMagicEffectId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new ExceptMagicEffectId(v);
        }
        public static void Unbox_ExceptMagicEffectId(out ExceptMagicEffectId[] x, IDecoded o)
        {
            // An empty child list returns a zero-length array, not null.
            IDecoded[] a = o.UnboxArray();
            x = new ExceptMagicEffectId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ExceptMagicEffectId(out x[i], a[i]);
            }
        }
        public static object Box(ExceptMagicEffectId x)
        {
            // Delegates to Box for Value's type, so the encoded form is that of the raw number.
            return Box(x.Value);
        }
        public static object Box(ExceptMagicEffectId[] x)
        {
            return x.Select(y => Box_ExceptMagicEffectId(y)).ToArray<object>();
        }
        public static object Box_ExceptMagicEffectId(ExceptMagicEffectId x)
        {
            return Box(x.Value);
        }
        public static object Box_ExceptMagicEffectId(ExceptMagicEffectId[] x)
        {
            return x.Select(y => Box_ExceptMagicEffectId(y)).ToArray<object>();
        }
        public static void Unbox(out ExceptMagicEffectGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Same uint read as the other ID types, wrapped as ExceptMagicEffectGroupId.
            x = new ExceptMagicEffectGroupId(v);
        }
        public static void Unbox(out ExceptMagicEffectGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new ExceptMagicEffectGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ExceptMagicEffectGroupId(out x[i], a[i]);
            }
        }
        public static void Unbox_ExceptMagicEffectGroupId(out ExceptMagicEffectGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new ExceptMagicEffectGroupId(v);
        }
        public static void Unbox_ExceptMagicEffectGroupId(out ExceptMagicEffectGroupId[] x, IDecoded o)
        {
            // Each child is decoded through Unbox_ExceptMagicEffectGroupId in order from index 0.
            IDecoded[] a = o.UnboxArray();
            x = new ExceptMagicEffectGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_ExceptMagicEffectGroupId(out x[i], a[i]);
            }
        }
        public static object Box(ExceptMagicEffectGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box(ExceptMagicEffectGroupId[] x)
        {
            // Encodes [ExceptMagicEffectGroupId(1), ExceptMagicEffectGroupId(2)] as a two-element
            // object[] of Box of 1 and Box of 2.
            return x.Select(y => Box_ExceptMagicEffectGroupId(y)).ToArray<object>();
        }
        public static object Box_ExceptMagicEffectGroupId(ExceptMagicEffectGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box_ExceptMagicEffectGroupId(ExceptMagicEffectGroupId[] x)
        {
            return x.Select(y => Box_ExceptMagicEffectGroupId(y)).ToArray<object>();
        }
        public static void Unbox(out TreasureBoxId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Wraps the decoded uint in a TreasureBoxId.
            x = new TreasureBoxId(v);
        }
        public static void Unbox(out TreasureBoxId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new TreasureBoxId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_TreasureBoxId(out x[i], a[i]);
            }
        }
        public static void Unbox_TreasureBoxId(out TreasureBoxId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new TreasureBoxId(v);
        }
        public static void Unbox_TreasureBoxId(out TreasureBoxId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // The result length equals the child count, and every slot is assigned by the loop.
            x = new TreasureBoxId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_TreasureBoxId(out x[i], a[i]);
            }
        }
        public static object Box(TreasureBoxId x)
        {
            return Box(x.Value);
        }
        public static object Box(TreasureBoxId[] x)
        {
            // Routes each element through Box_TreasureBoxId and returns the object[] typed as
            // object.
            return x.Select(y => Box_TreasureBoxId(y)).ToArray<object>();
        }
        public static object Box_TreasureBoxId(TreasureBoxId x)
        {
            return Box(x.Value);
        }
        public static object Box_TreasureBoxId(TreasureBoxId[] x)
        {
            return x.Select(y => Box_TreasureBoxId(y)).ToArray<object>();
        }
        public static void Unbox(out TreasureBoxGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Reads a TreasureBoxGroupId from its uint form. A node decoding to 40 yields
            // TreasureBoxGroupId(40).
            x = new TreasureBoxGroupId(v);
        }
        public static void Unbox(out TreasureBoxGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new TreasureBoxGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_TreasureBoxGroupId(out x[i], a[i]);
            }
        }
        public static void Unbox_TreasureBoxGroupId(out TreasureBoxGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new TreasureBoxGroupId(v);
        }
        public static void Unbox_TreasureBoxGroupId(out TreasureBoxGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // Decoding of each child goes through Unbox_TreasureBoxGroupId, which reads the child
            // as a uint.
            x = new TreasureBoxGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_TreasureBoxGroupId(out x[i], a[i]);
            }
        }
        public static object Box(TreasureBoxGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box(TreasureBoxGroupId[] x)
        {
            // Produces an object[] whose length matches the input; an empty input gives an empty
            // array.
            return x.Select(y => Box_TreasureBoxGroupId(y)).ToArray<object>();
        }
        public static object Box_TreasureBoxGroupId(TreasureBoxGroupId x)
        {
            return Box(x.Value);
        }
        public static object Box_TreasureBoxGroupId(TreasureBoxGroupId[] x)
        {
            return x.Select(y => Box_TreasureBoxGroupId(y)).ToArray<object>();
        }
        public static void Unbox(out GachaId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // A node decoding to 3 becomes GachaId(3).
            x = new GachaId(v);
        }
        public static void Unbox(out GachaId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new GachaId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaId(out x[i], a[i]);
            }
        }
        public static void Unbox_GachaId(out GachaId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new GachaId(v);
        }
        public static void Unbox_GachaId(out GachaId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // A node with no children gives an empty GachaId[].
            x = new GachaId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaId(out x[i], a[i]);
            }
        }
        public static object Box(GachaId x)
        {
            return Box(x.Value);
        }
        public static object Box(GachaId[] x)
        {
            // Encodes each GachaId through Box_GachaId, keeping input order in the object[]
            // result.
            return x.Select(y => Box_GachaId(y)).ToArray<object>();
        }
        public static object Box_GachaId(GachaId x)
        {
            return Box(x.Value);
        }
        public static object Box_GachaId(GachaId[] x)
        {
            return x.Select(y => Box_GachaId(y)).ToArray<object>();
        }
        public static void Unbox(out GachaLineupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Wraps the decoded uint in a GachaLineupId, with no range check made here.
            x = new GachaLineupId(v);
        }
        public static void Unbox(out GachaLineupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new GachaLineupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaLineupId(out x[i], a[i]);
            }
        }
        public static void Unbox_GachaLineupId(out GachaLineupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new GachaLineupId(v);
        }
        public static void Unbox_GachaLineupId(out GachaLineupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // Each slot is filled from the child at the same index, read as a uint.
            x = new GachaLineupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaLineupId(out x[i], a[i]);
            }
        }
        public static object Box(GachaLineupId x)
        {
            return Box(x.Value);
        }
        public static object Box(GachaLineupId[] x)
        {
            // An empty array encodes to an empty object[]. A null array makes Select throw.
            return x.Select(y => Box_GachaLineupId(y)).ToArray<object>();
        }
        public static object Box_GachaLineupId(GachaLineupId x)
        {
            return Box(x.Value);
        }
        public static object Box_GachaLineupId(GachaLineupId[] x)
        {
            return x.Select(y => Box_GachaLineupId(y)).ToArray<object>();
        }
        public static void Unbox(out GachaGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            // Reads a GachaGroupId from its uint form through Unbox_uint.
            x = new GachaGroupId(v);
        }
        public static void Unbox(out GachaGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new GachaGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaGroupId(out x[i], a[i]);
            }
        }
        public static void Unbox_GachaGroupId(out GachaGroupId x, IDecoded o)
        {
            uint v;
            Unbox_uint(out v, o);
            x = new GachaGroupId(v);
        }
        public static void Unbox_GachaGroupId(out GachaGroupId[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            // The child count sets the array size, and each child is decoded through
            // Unbox_GachaGroupId.
            x = new GachaGroupId[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_GachaGroupId(out x[i], a[i]);
            }
        }
        public static object Box(GachaGroupId x)
        {
            // Encodes a GachaGroupId by passing its Value to the Box overload for that value's
            // type.
            return Box(x.Value);
        }
    }
}
