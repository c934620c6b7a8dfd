/*
 * Converts effect, mastery and range records to and from a positional tree of object arrays. Each
 * Box method turns a record into an object[] whose slot order is its field order, and each Unbox
 * method splits an IDecoded node into child nodes and fills the fields from the same indices.
 * Array overloads run the single-record method over every element, so a collection boxes to an
 * array of arrays and unboxes to a new array of the decoded length. Composite records nest this:
 * the range-value record sits as a whole sub-array inside one slot of each range record, and the
 * header holds seven nested slots. Box and Unbox for a type must keep the same slot order, because
 * only position identifies a field.
 */
using System;
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes each element with the type-suffixed single-record boxer. ToArray runs the
        /// projection at once, so the result is a fixed object[] with one six-slot sub-array per
        /// element, in input order. An empty input gives an empty array, and a null input makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static Object Box(t_MasteryTarget [] x)
        {
            return x.Select(y => Box_t_MasteryTarget(y)).ToArray();
        }
        
        /// <summary>
        /// Six slots, index 0 to 5: id, percentage flag, message id, mastery bit, target magic
        /// effects, target statuses. Any reader of this tree must use the same indices; for
        /// example, the mastery bit is at index 3 and the target statuses at index 5.
        /// </summary>
        public static Object Box_t_MasteryTarget(t_MasteryTarget x)
        {
            return new object []
            {
                Box_MasteryTargetId(x.id),
                Box_bool(x.percentage),
                Box_MessageDataId(x.messageId),
                Box_MagicEffectMasteryBit(x.masteryBit),
                Box_e_MagicEffect(x.targetMagicEffects),
                Box_e_CharStatus(x.targetStatuses),
            };
        }
        
        /// <summary>
        /// Same body as the plain array Box overload above. Overload resolution picks this array
        /// form or the single form from the argument type, so callers can use the type-suffixed
        /// name for both.
        /// </summary>
        public static Object Box_t_MasteryTarget(t_MasteryTarget [] x)
        {
            return x.Select(y => Box_t_MasteryTarget(y)).ToArray();
        }
        
        /// <summary>
        /// Reads three slots in order: 0 into m_id, 1 into m_actId, 2 into m_damagedId. All three
        /// are MagicEffectId, so reordering these lines still compiles and runs but silently swaps
        /// the ids; keep the order in step with Box. A node with fewer than three children makes
        /// y[2] throw IndexOutOfRangeException, and any extra children are ignored.
        /// </summary>
        public static void Unbox(out t_TriggerAbnormalState x, IDecoded o)
        {
            // The record is created before any field is written, because each field is then passed
            // by out into a per-field unboxer.
            x = new t_TriggerAbnormalState();
            // Splits the node into its children; the field at position i comes from child i.
            IDecoded[] y = o.UnboxArray();
            Unbox_MagicEffectId(out x.m_id, y[0]);
            Unbox_MagicEffectId(out x.m_actId, y[1]);
            Unbox_MagicEffectId(out x.m_damagedId, y[2]);
        }
        
        /// <summary>
        /// Allocates one slot per child node and decodes each child into its slot through the
        /// type-suffixed single-record unboxer. Output length equals the decoded length and order
        /// is kept; an empty node gives an empty array, not null.
        /// </summary>
        public static void Unbox(out t_TriggerAbnormalState [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_TriggerAbnormalState[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                // x[z] is passed by out, so the decoded element is written straight into the new
                // array.
                Unbox_t_TriggerAbnormalState(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same three-slot layout as the plain Unbox overload. The array unboxers call this
        /// spelling, so a layout change has to be made in both bodies.
        /// </summary>
        public static void Unbox_t_TriggerAbnormalState(out t_TriggerAbnormalState x, IDecoded o)
        {
            x = new t_TriggerAbnormalState();
            IDecoded[] y = o.UnboxArray();
            Unbox_MagicEffectId(out x.m_id, y[0]);
            Unbox_MagicEffectId(out x.m_actId, y[1]);
            Unbox_MagicEffectId(out x.m_damagedId, y[2]);
        }
        
        /// <summary>
        /// Same as the plain array overload; both decode element by element through the
        /// type-suffixed single unboxer.
        /// </summary>
        public static void Unbox_t_TriggerAbnormalState(out t_TriggerAbnormalState [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_TriggerAbnormalState[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_TriggerAbnormalState(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Writes m_id, m_actId and m_damagedId to slots 0, 1 and 2, the exact indices the unboxers
        /// read back.
        /// </summary>
        public static Object Box(t_TriggerAbnormalState x)
        {
            return new object []
            {
                Box_MagicEffectId(x.m_id),
                Box_MagicEffectId(x.m_actId),
                Box_MagicEffectId(x.m_damagedId),
            };
        }
        
        /// <summary>
        /// Projects each record through Box_t_TriggerAbnormalState; for example, a two-element
        /// input gives an object[] holding two three-slot arrays.
        /// </summary>
        public static Object Box(t_TriggerAbnormalState [] x)
        {
            return x.Select(y => Box_t_TriggerAbnormalState(y)).ToArray();
        }
        
        /// <summary>
        /// Same body as the plain Box overload. The array boxers use this spelling, so both bodies
        /// must change together when a field is added or moved.
        /// </summary>
        public static Object Box_t_TriggerAbnormalState(t_TriggerAbnormalState x)
        {
            return new object []
            {
                Box_MagicEffectId(x.m_id),
                Box_MagicEffectId(x.m_actId),
                Box_MagicEffectId(x.m_damagedId),
            };
        }
        
        public static Object Box_t_TriggerAbnormalState(t_TriggerAbnormalState [] x)
        {
            return x.Select(y => Box_t_TriggerAbnormalState(y)).ToArray();
        }
        
        /// <summary>
        /// Twelve slots in four groups of three. Each group is an enable flag, then a lower bound,
        /// then an upper bound: k0 at 0 to 2, f0 at 3 to 5, k1 at 6 to 8, f1 at 9 to 11. Group g
        /// starts at index 3g, so f1 (g = 3) has its flag at 9, its lower bound at 10 and its upper
        /// bound at 11. Lower and upper are both doubles, so swapping their indices would not fail;
        /// it would invert the range.
        /// </summary>
        public static void Unbox(out t_SubEquipMagicEffectRangeValue x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRangeValue();
            IDecoded[] y = o.UnboxArray();
            Unbox_bool(out x.enable_k0, y[0]);
            Unbox_double(out x.lower_k0, y[1]);
            Unbox_double(out x.upper_k0, y[2]);
            // The second group, f0, starts at index 3.
            Unbox_bool(out x.enable_f0, y[3]);
            Unbox_double(out x.lower_f0, y[4]);
            Unbox_double(out x.upper_f0, y[5]);
            // The third group, k1, starts at index 6.
            Unbox_bool(out x.enable_k1, y[6]);
            Unbox_double(out x.lower_k1, y[7]);
            Unbox_double(out x.upper_k1, y[8]);
            // The last group, f1, fills indices 9 to 11; a node with fewer than twelve children
            // throws on the first missing index.
            Unbox_bool(out x.enable_f1, y[9]);
            Unbox_double(out x.lower_f1, y[10]);
            Unbox_double(out x.upper_f1, y[11]);
        }
        
        /// <summary>
        /// One range value per child node, decoded in order into a new array of the same length.
        /// </summary>
        public static void Unbox(out t_SubEquipMagicEffectRangeValue [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRangeValue[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRangeValue(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Type-suffixed twin of the plain Unbox. Every range record's unboxer decodes its
        /// rangeValue slot through this method, so this body defines the nested twelve-slot layout
        /// for all of them.
        /// </summary>
        public static void Unbox_t_SubEquipMagicEffectRangeValue(out t_SubEquipMagicEffectRangeValue x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRangeValue();
            IDecoded[] y = o.UnboxArray();
            Unbox_bool(out x.enable_k0, y[0]);
            Unbox_double(out x.lower_k0, y[1]);
            Unbox_double(out x.upper_k0, y[2]);
            Unbox_bool(out x.enable_f0, y[3]);
            Unbox_double(out x.lower_f0, y[4]);
            Unbox_double(out x.upper_f0, y[5]);
            Unbox_bool(out x.enable_k1, y[6]);
            Unbox_double(out x.lower_k1, y[7]);
            Unbox_double(out x.upper_k1, y[8]);
            Unbox_bool(out x.enable_f1, y[9]);
            Unbox_double(out x.lower_f1, y[10]);
            Unbox_double(out x.upper_f1, y[11]);
        }
        
        /// <summary>
        /// Array form of the range-value unboxer; an empty node gives an empty array.
        /// </summary>
        public static void Unbox_t_SubEquipMagicEffectRangeValue(out t_SubEquipMagicEffectRangeValue [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRangeValue[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRangeValue(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Emits the twelve values in the group order the unboxers read: enable, lower, upper for
        /// k0, then f0, k1 and f1. Values are written as stored, with no order imposed between
        /// lower and upper.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRangeValue x)
        {
            return new object []
            {
                Box_bool(x.enable_k0),
                Box_double(x.lower_k0),
                Box_double(x.upper_k0),
                Box_bool(x.enable_f0),
                Box_double(x.lower_f0),
                Box_double(x.upper_f0),
                Box_bool(x.enable_k1),
                Box_double(x.lower_k1),
                Box_double(x.upper_k1),
                Box_bool(x.enable_f1),
                Box_double(x.lower_f1),
                Box_double(x.upper_f1),
            };
        }
        
        /// <summary>
        /// Projects each range value to its own twelve-slot array.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRangeValue [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRangeValue(y)).ToArray();
        }
        
        /// <summary>
        /// Every range boxer below calls this method for its rangeValue slot. The range value is
        /// therefore a nested twelve-element array, not flattened into the parent.
        /// </summary>
        public static Object Box_t_SubEquipMagicEffectRangeValue(t_SubEquipMagicEffectRangeValue x)
        {
            return new object []
            {
                Box_bool(x.enable_k0),
                Box_double(x.lower_k0),
                Box_double(x.upper_k0),
                Box_bool(x.enable_f0),
                Box_double(x.lower_f0),
                Box_double(x.upper_f0),
                Box_bool(x.enable_k1),
                Box_double(x.lower_k1),
                Box_double(x.upper_k1),
                Box_bool(x.enable_f1),
                Box_double(x.lower_f1),
                Box_double(x.upper_f1),
            };
        }
        
        public static Object Box_t_SubEquipMagicEffectRangeValue(t_SubEquipMagicEffectRangeValue [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRangeValue(y)).ToArray();
        }
        
        /// <summary>
        /// Two slots: 0 is the magic effect and 1 is a nested node decoded as a whole range value,
        /// so y[1] must itself have twelve children.
        /// </summary>
        public static void Unbox(out t_SubEquipMagicEffectRange x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
        }
        
        /// <summary>
        /// Decodes each child as a two-slot magic-effect range, in order.
        /// </summary>
        public static void Unbox(out t_SubEquipMagicEffectRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same two-slot layout as the plain overload; the array forms call this spelling.
        /// </summary>
        public static void Unbox_t_SubEquipMagicEffectRange(out t_SubEquipMagicEffectRange x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
        }
        
        public static void Unbox_t_SubEquipMagicEffectRange(out t_SubEquipMagicEffectRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Slot 1 holds the nested array from the range-value boxer, giving a two-element array
        /// whose second element has twelve entries.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRange x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        /// <summary>
        /// One two-slot array per range, in input order.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRange [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRange(y)).ToArray();
        }
        
        public static Object Box_t_SubEquipMagicEffectRange(t_SubEquipMagicEffectRange x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        public static Object Box_t_SubEquipMagicEffectRange(t_SubEquipMagicEffectRange [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRange(y)).ToArray();
        }
        
        /// <summary>
        /// Client variant: the same first two slots as the plain range record, plus a ushort
        /// priority at index 2. A plain two-slot node passed here throws IndexOutOfRangeException
        /// on y[2].
        /// </summary>
        public static void Unbox(out t_SubEquipMagicEffectRangeCli x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
            Unbox_ushort(out x.priority, y[2]);
        }
        
        public static void Unbox(out t_SubEquipMagicEffectRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same three-slot layout; the array forms call this spelling.
        /// </summary>
        public static void Unbox_t_SubEquipMagicEffectRangeCli(out t_SubEquipMagicEffectRangeCli x, IDecoded o)
        {
            x = new t_SubEquipMagicEffectRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
            Unbox_ushort(out x.priority, y[2]);
        }
        
        public static void Unbox_t_SubEquipMagicEffectRangeCli(out t_SubEquipMagicEffectRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMagicEffectRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMagicEffectRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Priority goes last, so the first two slots line up with the plain range record's layout.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRangeCli x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        /// <summary>
        /// One three-slot array per client range, in input order.
        /// </summary>
        public static Object Box(t_SubEquipMagicEffectRangeCli [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRangeCli(y)).ToArray();
        }
        
        public static Object Box_t_SubEquipMagicEffectRangeCli(t_SubEquipMagicEffectRangeCli x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        public static Object Box_t_SubEquipMagicEffectRangeCli(t_SubEquipMagicEffectRangeCli [] x)
        {
            return x.Select(y => Box_t_SubEquipMagicEffectRangeCli(y)).ToArray();
        }
        
        /// <summary>
        /// Mastery-target range: slot 0 is the mastery target id and slot 1 the nested twelve-slot
        /// range value. It mirrors the magic-effect range with a different key in slot 0.
        /// </summary>
        public static void Unbox(out t_SubEquipMasteryTargetRange x, IDecoded o)
        {
            x = new t_SubEquipMasteryTargetRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_MasteryTargetId(out x.id, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
        }
        
        public static void Unbox(out t_SubEquipMasteryTargetRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMasteryTargetRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMasteryTargetRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same layout as the plain overload; the array unboxers call this spelling.
        /// </summary>
        public static void Unbox_t_SubEquipMasteryTargetRange(out t_SubEquipMasteryTargetRange x, IDecoded o)
        {
            x = new t_SubEquipMasteryTargetRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_MasteryTargetId(out x.id, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
        }
        
        public static void Unbox_t_SubEquipMasteryTargetRange(out t_SubEquipMasteryTargetRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMasteryTargetRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMasteryTargetRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Slot order is id then range value, matching the reads at indices 0 and 1.
        /// </summary>
        public static Object Box(t_SubEquipMasteryTargetRange x)
        {
            return new object []
            {
                Box_MasteryTargetId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        /// <summary>
        /// One two-slot array per element; a null input makes Select throw ArgumentNullException.
        /// </summary>
        public static Object Box(t_SubEquipMasteryTargetRange [] x)
        {
            return x.Select(y => Box_t_SubEquipMasteryTargetRange(y)).ToArray();
        }
        
        public static Object Box_t_SubEquipMasteryTargetRange(t_SubEquipMasteryTargetRange x)
        {
            return new object []
            {
                Box_MasteryTargetId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        public static Object Box_t_SubEquipMasteryTargetRange(t_SubEquipMasteryTargetRange [] x)
        {
            return x.Select(y => Box_t_SubEquipMasteryTargetRange(y)).ToArray();
        }
        
        /// <summary>
        /// Adds priority at index 2, like the magic-effect client range.
        /// </summary>
        public static void Unbox(out t_SubEquipMasteryTargetRangeCli x, IDecoded o)
        {
            x = new t_SubEquipMasteryTargetRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_MasteryTargetId(out x.id, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
            Unbox_ushort(out x.priority, y[2]);
        }
        
        public static void Unbox(out t_SubEquipMasteryTargetRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMasteryTargetRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMasteryTargetRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same three-slot layout; both spellings must change together.
        /// </summary>
        public static void Unbox_t_SubEquipMasteryTargetRangeCli(out t_SubEquipMasteryTargetRangeCli x, IDecoded o)
        {
            x = new t_SubEquipMasteryTargetRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_MasteryTargetId(out x.id, y[0]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[1]);
            Unbox_ushort(out x.priority, y[2]);
        }
        
        public static void Unbox_t_SubEquipMasteryTargetRangeCli(out t_SubEquipMasteryTargetRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SubEquipMasteryTargetRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SubEquipMasteryTargetRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Id, range value, priority, matching the reads at indices 0 to 2.
        /// </summary>
        public static Object Box(t_SubEquipMasteryTargetRangeCli x)
        {
            return new object []
            {
                Box_MasteryTargetId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        public static Object Box(t_SubEquipMasteryTargetRangeCli [] x)
        {
            return x.Select(y => Box_t_SubEquipMasteryTargetRangeCli(y)).ToArray();
        }
        
        public static Object Box_t_SubEquipMasteryTargetRangeCli(t_SubEquipMasteryTargetRangeCli x)
        {
            return new object []
            {
                Box_MasteryTargetId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        public static Object Box_t_SubEquipMasteryTargetRangeCli(t_SubEquipMasteryTargetRangeCli [] x)
        {
            return x.Select(y => Box_t_SubEquipMasteryTargetRangeCli(y)).ToArray();
        }
        
        /// <summary>
        /// Three slots: magic effect at 0, skill group id at 1, nested range value at 2. The range
        /// value is at index 2 here, not 1, because of the extra key.
        /// </summary>
        public static void Unbox(out t_SkillTargetRange x, IDecoded o)
        {
            x = new t_SkillTargetRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_SkillGroupId(out x.id, y[1]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[2]);
        }
        
        public static void Unbox(out t_SkillTargetRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SkillTargetRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SkillTargetRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same three-slot layout as the plain overload; the array forms call this spelling.
        /// </summary>
        public static void Unbox_t_SkillTargetRange(out t_SkillTargetRange x, IDecoded o)
        {
            x = new t_SkillTargetRange();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_SkillGroupId(out x.id, y[1]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[2]);
        }
        
        public static void Unbox_t_SkillTargetRange(out t_SkillTargetRange [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SkillTargetRange[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SkillTargetRange(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Writes effect, group id and range value in the order the unboxers read them.
        /// </summary>
        public static Object Box(t_SkillTargetRange x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_SkillGroupId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        public static Object Box(t_SkillTargetRange [] x)
        {
            return x.Select(y => Box_t_SkillTargetRange(y)).ToArray();
        }
        
        public static Object Box_t_SkillTargetRange(t_SkillTargetRange x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_SkillGroupId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
            };
        }
        
        public static Object Box_t_SkillTargetRange(t_SkillTargetRange [] x)
        {
            return x.Select(y => Box_t_SkillTargetRange(y)).ToArray();
        }
        
        /// <summary>
        /// Priority sits at index 3, after the three slots of the plain skill range. For example, a
        /// node [effect, group, range, 5] gives priority 5.
        /// </summary>
        public static void Unbox(out t_SkillTargetRangeCli x, IDecoded o)
        {
            x = new t_SkillTargetRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_SkillGroupId(out x.id, y[1]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[2]);
            Unbox_ushort(out x.priority, y[3]);
        }
        
        public static void Unbox(out t_SkillTargetRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SkillTargetRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SkillTargetRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Same four-slot layout; the array unboxers call this spelling.
        /// </summary>
        public static void Unbox_t_SkillTargetRangeCli(out t_SkillTargetRangeCli x, IDecoded o)
        {
            x = new t_SkillTargetRangeCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.magicEffect, y[0]);
            Unbox_SkillGroupId(out x.id, y[1]);
            Unbox_t_SubEquipMagicEffectRangeValue(out x.rangeValue, y[2]);
            Unbox_ushort(out x.priority, y[3]);
        }
        
        public static void Unbox_t_SkillTargetRangeCli(out t_SkillTargetRangeCli [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_SkillTargetRangeCli[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_SkillTargetRangeCli(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// The order effect, group, range value, priority must match the reads at indices 0 to 3.
        /// </summary>
        public static Object Box(t_SkillTargetRangeCli x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_SkillGroupId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        /// <summary>
        /// One four-slot array per element, in input order.
        /// </summary>
        public static Object Box(t_SkillTargetRangeCli [] x)
        {
            return x.Select(y => Box_t_SkillTargetRangeCli(y)).ToArray();
        }
        
        public static Object Box_t_SkillTargetRangeCli(t_SkillTargetRangeCli x)
        {
            return new object []
            {
                Box_e_MagicEffect(x.magicEffect),
                Box_SkillGroupId(x.id),
                Box_t_SubEquipMagicEffectRangeValue(x.rangeValue),
                Box_ushort(x.priority),
            };
        }
        
        public static Object Box_t_SkillTargetRangeCli(t_SkillTargetRangeCli [] x)
        {
            return x.Select(y => Box_t_SkillTargetRangeCli(y)).ToArray();
        }
        
        /// <summary>
        /// Seven slots, each a nested node: 0 effect source data, 1 mastery-bit messages, 2 mastery
        /// targets, 3 trigger states, 4 magic-effect ranges, 5 mastery-target ranges, 6 skill
        /// ranges. The range unboxers called here are the non-client ones, so none of the nested
        /// range records reads a priority slot.
        /// </summary>
        public static void Unbox(out t_MagicEffectHeader x, IDecoded o)
        {
            x = new t_MagicEffectHeader();
            IDecoded[] y = o.UnboxArray();
            Unbox_t_MagicEffectSrc(out x.m_aData, y[0]);
            Unbox_t_MasteryBitMessage(out x.m_aBitMessage, y[1]);
            Unbox_t_MasteryTarget(out x.m_masteryTargets, y[2]);
            Unbox_t_TriggerAbnormalState(out x.m_triggerAbnormals, y[3]);
            Unbox_t_SubEquipMagicEffectRange(out x.m_subEquipMagicEffectRanges, y[4]);
            Unbox_t_SubEquipMasteryTargetRange(out x.m_subEquipMasteryTargetRanges, y[5]);
            Unbox_t_SkillTargetRange(out x.m_skillTargetRanges, y[6]);
        }
        
        /// <summary>
        /// Decodes each child as a full seven-slot header.
        /// </summary>
        public static void Unbox(out t_MagicEffectHeader [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_MagicEffectHeader[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_MagicEffectHeader(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Twin of the plain header Unbox. The header array unboxers call this spelling, so both
        /// bodies must list the same seven slots in the same order.
        /// </summary>
        public static void Unbox_t_MagicEffectHeader(out t_MagicEffectHeader x, IDecoded o)
        {
            x = new t_MagicEffectHeader();
            IDecoded[] y = o.UnboxArray();
            Unbox_t_MagicEffectSrc(out x.m_aData, y[0]);
            Unbox_t_MasteryBitMessage(out x.m_aBitMessage, y[1]);
            Unbox_t_MasteryTarget(out x.m_masteryTargets, y[2]);
            Unbox_t_TriggerAbnormalState(out x.m_triggerAbnormals, y[3]);
            Unbox_t_SubEquipMagicEffectRange(out x.m_subEquipMagicEffectRanges, y[4]);
            Unbox_t_SubEquipMasteryTargetRange(out x.m_subEquipMasteryTargetRanges, y[5]);
            Unbox_t_SkillTargetRange(out x.m_skillTargetRanges, y[6]);
        }
        
        public static void Unbox_t_MagicEffectHeader(out t_MagicEffectHeader [] x, IDecoded o)
        {
            IDecoded[] y = o.UnboxArray();
            x = new t_MagicEffectHeader[y.Length];
            for (int z = 0; z < y.Length; z++)
            {
                Unbox_t_MagicEffectHeader(out x[z], y[z]);
            }
        }
        
        /// <summary>
        /// Writes the seven fields in slot order 0 to 6 through the type-suffixed boxers. Each of
        /// those resolves to its single or array overload from the field's type.
        /// </summary>
        public static Object Box(t_MagicEffectHeader x)
        {
            return new object []
            {
                Box_t_MagicEffectSrc(x.m_aData),
                Box_t_MasteryBitMessage(x.m_aBitMessage),
                Box_t_MasteryTarget(x.m_masteryTargets),
                Box_t_TriggerAbnormalState(x.m_triggerAbnormals),
                Box_t_SubEquipMagicEffectRange(x.m_subEquipMagicEffectRanges),
                Box_t_SubEquipMasteryTargetRange(x.m_subEquipMasteryTargetRanges),
                Box_t_SkillTargetRange(x.m_skillTargetRanges),
            };
        }
        
        /// <summary>
        /// One seven-slot array per header, in input order.
        /// </summary>
        public static Object Box(t_MagicEffectHeader [] x)
        {
            return x.Select(y => Box_t_MagicEffectHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Same body as the plain header Box; the array boxers use this spelling.
        /// </summary>
        public static Object Box_t_MagicEffectHeader(t_MagicEffectHeader x)
        {
            return new object []
            {
                Box_t_MagicEffectSrc(x.m_aData),
                Box_t_MasteryBitMessage(x.m_aBitMessage),
                Box_t_MasteryTarget(x.m_masteryTargets),
                Box_t_TriggerAbnormalState(x.m_triggerAbnormals),
                Box_t_SubEquipMagicEffectRange(x.m_subEquipMagicEffectRanges),
                Box_t_SubEquipMasteryTargetRange(x.m_subEquipMasteryTargetRanges),
                Box_t_SkillTargetRange(x.m_skillTargetRanges),
            };
        }
        
        public static Object Box_t_MagicEffectHeader(t_MagicEffectHeader [] x)
        {
            return x.Select(y => Box_t_MagicEffectHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Two slots: 0 is the magic effect and 1 is the show-percent flag. With fewer than two
        /// children, y[1] throws IndexOutOfRangeException.
        /// </summary>
        public static void Unbox(out t_MagicEffectShowPercentCli x, IDecoded o)
        {
            x = new t_MagicEffectShowPercentCli();
            IDecoded[] y = o.UnboxArray();
            Unbox_e_MagicEffect(out x.m_magicEffect, y[0]);
            Unbox_bool(out x.m_showPercent, y[1]);
        }
    }
}
