/*
 * Defines ten immutable identifier wrappers. Each holds one integer in a Value property with a
 * private setter, so an instance never changes after construction and the Set methods return new
 * objects. Five of them pack a 32-bit Value as an 8-bit upper field, an 8-bit middle field and a
 * 16-bit lower field. Those five print it as fixed-width "UUU_MMM_LLLLL" text and read it back
 * through TryParse, which hands digit reading to StringParser.TryParse. Equality, hashing and,
 * where IComparable is implemented, ordering all go through Value, with null unequal to any
 * instance and sorted below every instance.
 */
using System;

namespace SolteRex
{
    /// <summary>
    /// テレポートアウト位置 ID。
    /// </summary>
    public sealed class TeleportOutPointId : ICloneable, IComparable<TeleportOutPointId>, IEquatable<TeleportOutPointId>, IEquatable<UInt32>
    {
        /// <summary>
        /// Packed id: bits 24 to 31 hold Upper, bits 16 to 23 Middle, and bits 0 to 15 Lower. The
        /// private setter keeps the hash from GetHashCode stable while an instance sits in a hash
        /// set or dictionary.
        /// </summary>
        public UInt32 Value { get; private set; }
        /// <summary>
        /// Zero id, which ToString prints as 000_000_00000.
        /// </summary>
        public TeleportOutPointId() { Value = 0U; }
        /// <summary>
        /// Takes an already packed value as it is; nothing is masked or range-checked here, unlike
        /// the three-argument constructor.
        /// </summary>
        public TeleportOutPointId(UInt32 x) { Value = x; }
        /// <summary>
        /// Returns a distinct object with the same Value, so the clone is == and Equals to the
        /// source but not ReferenceEquals.
        /// </summary>
        public object Clone() { return new TeleportOutPointId(this.Value); }
        /// <summary>
        /// Zero-pads each field to its largest width: 255 needs three digits and 65535 needs five.
        /// The output is therefore always 13 characters in exactly the form TryParse accepts. For
        /// example, Value 0x01020003 prints as 001_002_00003.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower); }
        /// <summary>
        /// Orders by the raw Value, which ranks Upper first, then Middle, then Lower, because they
        /// occupy descending bit ranges. Fixed-width ToString outputs compared ordinally give the
        /// same order. A null argument sorts below this instance and yields 1.
        /// </summary>
        public int CompareTo(TeleportOutPointId o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// Null sorts below every instance: null &lt; id is true, id &lt; null is false because
        /// CompareTo returns 1, and null &lt; null is false.
        /// </summary>
        public static bool operator <(TeleportOutPointId x, TeleportOutPointId y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// A null left side is &lt;= anything, null included. Otherwise the result is the negation
        /// of a positive CompareTo, so id &lt;= null is false.
        /// </summary>
        public static bool operator <=(TeleportOutPointId x, TeleportOutPointId y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Evaluated as y &lt; x, so a non-null right side answers through its own CompareTo. With
        /// a null right side the result is just whether x is non-null, which makes null &gt; null
        /// false.
        /// </summary>
        public static bool operator >(TeleportOutPointId x, TeleportOutPointId y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// Mirror of &lt;=: a null right side yields true. Otherwise it tests that y is not greater
        /// than x, so null &gt;= id is false because CompareTo(null) is 1.
        /// </summary>
        public static bool operator >=(TeleportOutPointId x, TeleportOutPointId y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        /// <summary>
        /// Hash of the packed Value, consistent with Equals and == because all three look only at
        /// Value.
        /// </summary>
        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// The as cast yields null for any other type, including a boxed UInt32 or another id class
        /// holding the same Value, so those compare unequal here.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as TeleportOutPointId); }
        /// <summary>
        /// A null argument is unequal; otherwise two instances are equal when their packed Values
        /// match, whatever their identity.
        /// </summary>
        public bool Equals(TeleportOutPointId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// The reference check first makes both-null and same-object true. A single null side then
        /// gives false without calling a member on the null operand.
        /// </summary>
        public static bool operator ==(TeleportOutPointId x, TeleportOutPointId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(TeleportOutPointId x, TeleportOutPointId y) { return !(x == y); }

        /// <summary>
        /// Compares with a raw packed number, so for 001_002_00003 Equals(0x01020003U) is true.
        /// </summary>
        public bool Equals(UInt32 x) { return this.Value.Equals(x); }
        /// <summary>
        /// A null id equals no UInt32, not even 0, so the matching != returns true for it.
        /// </summary>
        public static bool operator ==(TeleportOutPointId x, UInt32 y) { return (!object.ReferenceEquals(x, null) && x.Value == y); }
        public static bool operator !=(TeleportOutPointId x, UInt32 y) { return !(x == y); }
        public static bool operator ==(UInt32 x, TeleportOutPointId y) { return (!object.ReferenceEquals(y, null) && x == y.Value); }
        public static bool operator !=(UInt32 x, TeleportOutPointId y) { return !(x == y); }

        /// <summary>
        /// The number becomes the packed Value unmasked, exactly as the one-argument constructor
        /// takes it.
        /// </summary>
        public static explicit operator TeleportOutPointId(UInt32 x) { return new TeleportOutPointId(x); }
        /// <summary>
        /// Reads x.Value, so casting a null id throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt32(TeleportOutPointId x) { return x.Value; }

        /// <summary>
        /// Masks each part before shifting, so an out-of-range input is truncated instead of
        /// spilling into the neighbouring field. Upper 300 becomes 300 &amp; 0xFF = 44, and (1, 2,
        /// 3) packs to 0x01020003 = 16908291.
        /// </summary>
        public TeleportOutPointId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            this.Value = (((upper & 0xFFU) << 24) | ((middle & 0xFFU) << 16) | ((lower & 0xFFFFU) << 0));
        }
        /// <summary>
        /// Throws FormatException whenever TryParse returns false, whatever the cause: null, wrong
        /// length, misplaced separators, unreadable digits or out-of-range fields.
        /// </summary>
        public static TeleportOutPointId Parse(string id)
        {
            TeleportOutPointId result;
            if (!TeleportOutPointId.TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            else
            {
                return result;
            }
        }
        public static bool TryParse(string id, out TeleportOutPointId result)
        {
            // Cleared first so that every false return leaves result null.
            result = null;
            // Expects exactly "UUU_MMM_LLLLL": three digits, an underscore at index 3, three
            // digits, an underscore at index 7, then five digits at indices 8 to 12. A null id
            // returns false here.
            if (id == null || id.Length != 13)
            {
                return false;
            }
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            UInt32 upper;
            // Each field is read by StringParser.TryParse from a start index and a character
            // count. Each next read starts one past a separator, so the underscores at 3 and 7 are
            // never read as digits.
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Three and five digits can reach 999 and 99999, above the 255 and 65535 the fields
            // hold. Such strings are rejected here rather than silently truncated by the
            // constructor, so 256_000_00000 fails.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            // All three parts are in range at this point, so the constructor's masks change
            // nothing and Upper, Middle and Lower return the parsed numbers.
            result = new TeleportOutPointId(upper, middle, lower);
            return true;
        }
        /// <summary>
        /// Bits 24 to 31 of Value, range 0 to 255; Value 0x01020003 gives 1.
        /// </summary>
        public UInt32 Upper { get { return (((this.Value) >> 24) & 0xFFU); } }
        /// <summary>
        /// Returns a new id with only Upper replaced; the value goes through the masking
        /// constructor, so SetUpper(256) stores 0.
        /// </summary>
        public TeleportOutPointId SetUpper(UInt32 value) { return new TeleportOutPointId(value, this.Middle, this.Lower); }
        /// <summary>
        /// Bits 16 to 23, range 0 to 255; Value 0x01020003 gives 2.
        /// </summary>
        public UInt32 Middle { get { return (((this.Value) >> 16) & 0xFFU); } }
        /// <summary>
        /// The receiver keeps its old Middle; the new value is masked to 8 bits, so 0x1FF stores
        /// 0xFF.
        /// </summary>
        public TeleportOutPointId SetMiddle(UInt32 value) { return new TeleportOutPointId(this.Upper, value, this.Lower); }
        /// <summary>
        /// Low 16 bits, range 0 to 65535; Value 0x01020003 gives 3.
        /// </summary>
        public UInt32 Lower { get { return (((this.Value) >> 0) & 0xFFFFU); } }
        /// <summary>
        /// The new lower part is masked to 16 bits, so 70000 stores 70000 &amp; 0xFFFF = 4464.
        /// </summary>
        public TeleportOutPointId SetLower(UInt32 value) { return new TeleportOutPointId(this.Upper, this.Middle, value); }
    }
    /// <summary>
    /// テレポートイン位置 ID。
    /// </summary>
    public sealed class TeleportInPointId : ICloneable, IComparable<TeleportInPointId>, IEquatable<TeleportInPointId>, IEquatable<UInt32>
    {
        /// <summary>
        /// Same 8/8/16 packing and behaviour as TeleportOutPointId, but a separate type. One cannot
        /// be passed as the other, though both compare equal to the same UInt32.
        /// </summary>
        public UInt32 Value { get; private set; }
        public TeleportInPointId() { Value = 0U; }
        public TeleportInPointId(UInt32 x) { Value = x; }
        public object Clone() { return new TeleportInPointId(this.Value); }
        /// <summary>
        /// Same 13-character zero-padded form; the default instance prints 000_000_00000.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower); }
        /// <summary>
        /// A null argument gives 1, so null sorts first in any sorted collection of these ids.
        /// </summary>
        public int CompareTo(TeleportInPointId o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// Null-first rule: null &lt; id is true, null &lt; null is false.
        /// </summary>
        public static bool operator <(TeleportInPointId x, TeleportInPointId y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// Null on the left is &lt;= anything, including another null.
        /// </summary>
        public static bool operator <=(TeleportInPointId x, TeleportInPointId y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Computed as y &lt; x; null &gt; null is false.
        /// </summary>
        public static bool operator >(TeleportInPointId x, TeleportInPointId y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// Null on the right gives true, so id &gt;= null and null &gt;= null both hold.
        /// </summary>
        public static bool operator >=(TeleportInPointId x, TeleportInPointId y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// A TeleportOutPointId with the same Value is unequal here because the as cast fails.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as TeleportInPointId); }
        public bool Equals(TeleportInPointId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Both null is true; exactly one null is false.
        /// </summary>
        public static bool operator ==(TeleportInPointId x, TeleportInPointId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(TeleportInPointId x, TeleportInPointId y) { return !(x == y); }

        public bool Equals(UInt32 x) { return this.Value.Equals(x); }
        /// <summary>
        /// A null id never equals a number, so 0U == null id is false.
        /// </summary>
        public static bool operator ==(TeleportInPointId x, UInt32 y) { return (!object.ReferenceEquals(x, null) && x.Value == y); }
        public static bool operator !=(TeleportInPointId x, UInt32 y) { return !(x == y); }
        public static bool operator ==(UInt32 x, TeleportInPointId y) { return (!object.ReferenceEquals(y, null) && x == y.Value); }
        public static bool operator !=(UInt32 x, TeleportInPointId y) { return !(x == y); }

        public static explicit operator TeleportInPointId(UInt32 x) { return new TeleportInPointId(x); }
        /// <summary>
        /// Throws NullReferenceException on a null id, since it reads x.Value.
        /// </summary>
        public static explicit operator UInt32(TeleportInPointId x) { return x.Value; }

        /// <summary>
        /// Masking constructor; (255, 255, 65535) packs to 0xFFFFFFFF, the largest Value.
        /// </summary>
        public TeleportInPointId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            this.Value = (((upper & 0xFFU) << 24) | ((middle & 0xFFU) << 16) | ((lower & 0xFFFFU) << 0));
        }
        /// <summary>
        /// Any TryParse failure becomes a FormatException.
        /// </summary>
        public static TeleportInPointId Parse(string id)
        {
            TeleportInPointId result;
            if (!TeleportInPointId.TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            else
            {
                return result;
            }
        }
        public static bool TryParse(string id, out TeleportInPointId result)
        {
            // Same UUU_MMM_LLLLL contract as TeleportOutPointId.TryParse; 001_002_00003 yields
            // Value 0x01020003.
            result = null;
            if (id == null || id.Length != 13)
            {
                return false;
            }
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            UInt32 upper;
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Out-of-range fields are rejected before packing, so 000_000_65536 returns false
            // instead of wrapping to 0.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            result = new TeleportInPointId(upper, middle, lower);
            return true;
        }
        public UInt32 Upper { get { return (((this.Value) >> 24) & 0xFFU); } }
        /// <summary>
        /// Returns a new instance; the upper part is masked to 8 bits.
        /// </summary>
        public TeleportInPointId SetUpper(UInt32 value) { return new TeleportInPointId(value, this.Middle, this.Lower); }
        public UInt32 Middle { get { return (((this.Value) >> 16) & 0xFFU); } }
        public TeleportInPointId SetMiddle(UInt32 value) { return new TeleportInPointId(this.Upper, value, this.Lower); }
        public UInt32 Lower { get { return (((this.Value) >> 0) & 0xFFFFU); } }
        /// <summary>
        /// Returns a new instance and leaves this one unchanged.
        /// </summary>
        public TeleportInPointId SetLower(UInt32 value) { return new TeleportInPointId(this.Upper, this.Middle, value); }
    }
    /// <summary>
    /// クエスト ID。
    /// </summary>
    public sealed class QuestId : ICloneable, IComparable<QuestId>, IEquatable<QuestId>
    {
        /// <summary>
        /// Packed like the teleport ids, but with no IEquatable&lt;UInt32&gt; and no mixed
        /// operators with UInt32. Comparing with a raw number needs an explicit cast or the Value
        /// property.
        /// </summary>
        public UInt32 Value { get; private set; }
        public QuestId() { Value = 0U; }
        public QuestId(UInt32 x) { Value = x; }
        public object Clone() { return new QuestId(this.Value); }
        /// <summary>
        /// Prints the three packed fields zero-padded, so Value 0 prints 000_000_00000.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower); }
        /// <summary>
        /// Ordering by Value groups ids by Upper, then Middle, then Lower, so 001_255_65535 sorts
        /// before 002_000_00000.
        /// </summary>
        public int CompareTo(QuestId o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// Null sorts below every instance; null &lt; null is false.
        /// </summary>
        public static bool operator <(QuestId x, QuestId y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// A null left operand is &lt;= anything.
        /// </summary>
        public static bool operator <=(QuestId x, QuestId y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Evaluated as y &lt; x, so a null left side with a non-null right side is false.
        /// </summary>
        public static bool operator >(QuestId x, QuestId y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// A null right operand makes the result true, so null &gt;= null holds.
        /// </summary>
        public static bool operator >=(QuestId x, QuestId y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        /// <summary>
        /// Hash of Value, matching the Value-based equality below.
        /// </summary>
        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// Any non-QuestId object, a boxed UInt32 included, compares unequal.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as QuestId); }
        public bool Equals(QuestId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// A null QuestId equals only another null.
        /// </summary>
        public static bool operator ==(QuestId x, QuestId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(QuestId x, QuestId y) { return !(x == y); }

        /// <summary>
        /// The cast takes a packed value, not a triple: (QuestId)1U prints as 000_000_00001.
        /// </summary>
        public static explicit operator QuestId(UInt32 x) { return new QuestId(x); }
        public static explicit operator UInt32(QuestId x) { return x.Value; }

        /// <summary>
        /// Masks each part: middle 0x1FF keeps only 0xFF, and lower 0x10000 becomes 0.
        /// </summary>
        public QuestId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            this.Value = (((upper & 0xFFU) << 24) | ((middle & 0xFFU) << 16) | ((lower & 0xFFFFU) << 0));
        }
        /// <summary>
        /// Throws FormatException for any text TryParse rejects.
        /// </summary>
        public static QuestId Parse(string id)
        {
            QuestId result;
            if (!QuestId.TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            else
            {
                return result;
            }
        }
        public static bool TryParse(string id, out QuestId result)
        {
            result = null;
            // The length check runs before the separator indexing, so id[3] and id[7] are never
            // read out of range.
            if (id == null || id.Length != 13)
            {
                return false;
            }
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            UInt32 upper;
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Keeps three-digit and five-digit fields within the 8-bit and 16-bit slots;
            // 000_300_00000 returns false.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            // In-range parts make the masks a no-op, so the fields read back unchanged.
            result = new QuestId(upper, middle, lower);
            return true;
        }
        public UInt32 Upper { get { return (((this.Value) >> 24) & 0xFFU); } }
        /// <summary>
        /// Returns a new QuestId; Upper 256 would store 0 after masking.
        /// </summary>
        public QuestId SetUpper(UInt32 value) { return new QuestId(value, this.Middle, this.Lower); }
        public UInt32 Middle { get { return (((this.Value) >> 16) & 0xFFU); } }
        public QuestId SetMiddle(UInt32 value) { return new QuestId(this.Upper, value, this.Lower); }
        /// <summary>
        /// Low 16 bits of Value, 0 to 65535.
        /// </summary>
        public UInt32 Lower { get { return (((this.Value) >> 0) & 0xFFFFU); } }
        public QuestId SetLower(UInt32 value) { return new QuestId(this.Upper, this.Middle, value); }
    }
    /// <summary>
    /// クエスト No。
    /// </summary>
    public sealed class QuestNo : ICloneable, IComparable<QuestNo>, IEquatable<QuestNo>
    {
        /// <summary>
        /// A plain 16-bit number, 0 to 65535, unlike the packed ids: no field structure, no text
        /// form to parse.
        /// </summary>
        public UInt16 Value { get; private set; }
        public QuestNo() { Value = 0; }
        public QuestNo(UInt16 x) { Value = x; }
        public object Clone() { return new QuestNo(this.Value); }
        /// <summary>
        /// Plain decimal with no padding, so ordinal string order can differ from numeric order:
        /// "10" sorts before "9".
        /// </summary>
        public override string ToString() { return this.Value.ToString(); }
        /// <summary>
        /// Numeric order on the 16-bit Value; a null argument sorts below and yields 1.
        /// </summary>
        public int CompareTo(QuestNo o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// Null sorts first: null &lt; no is true, null &lt; null is false.
        /// </summary>
        public static bool operator <(QuestNo x, QuestNo y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// A null left side is &lt;= anything.
        /// </summary>
        public static bool operator <=(QuestNo x, QuestNo y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Evaluated as y &lt; x; a null right side gives whether x is non-null.
        /// </summary>
        public static bool operator >(QuestNo x, QuestNo y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// A null right side gives true.
        /// </summary>
        public static bool operator >=(QuestNo x, QuestNo y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as QuestNo); }
        /// <summary>
        /// A null argument is unequal; otherwise equality follows the numbers.
        /// </summary>
        public bool Equals(QuestNo o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        public static bool operator ==(QuestNo x, QuestNo y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(QuestNo x, QuestNo y) { return !(x == y); }

        /// <summary>
        /// The cast accepts UInt16 only, so a larger integer must be narrowed before conversion.
        /// </summary>
        public static explicit operator QuestNo(UInt16 x) { return new QuestNo(x); }
        /// <summary>
        /// Throws NullReferenceException on a null QuestNo.
        /// </summary>
        public static explicit operator UInt16(QuestNo x) { return x.Value; }
    }
    /// <summary>
    /// コメント ID。
    /// </summary>
    public sealed class CommentId : ICloneable, IEquatable<CommentId>
    {
        /// <summary>
        /// Equality-only wrapper around a UInt32. With no IComparable and no ordering operators,
        /// sorting needs a key such as Value.
        /// </summary>
        public UInt32 Value { get; private set; }
        public CommentId() { Value = 0U; }
        public CommentId(UInt32 x) { Value = x; }
        public object Clone() { return new CommentId(this.Value); }
        /// <summary>
        /// Plain decimal text, not the UUU_MMM_LLLLL form.
        /// </summary>
        public override string ToString() { return this.Value.ToString(); }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// Another type, a boxed UInt32 included, never equals a CommentId.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as CommentId); }
        public bool Equals(CommentId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Both null is true; one null is false; otherwise Values decide.
        /// </summary>
        public static bool operator ==(CommentId x, CommentId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(CommentId x, CommentId y) { return !(x == y); }

        public static explicit operator CommentId(UInt32 x) { return new CommentId(x); }
        /// <summary>
        /// Reads x.Value, so a null CommentId throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt32(CommentId x) { return x.Value; }
    }
    /// <summary>
    /// クエスト用カテゴリ ID。
    /// </summary>
    public sealed class CategoryForQuest : ICloneable, IEquatable<CategoryForQuest>
    {
        /// <summary>
        /// A single byte, 0 to 255; equality only, no ordering.
        /// </summary>
        public Byte Value { get; private set; }
        public CategoryForQuest() { Value = 0; }
        public CategoryForQuest(Byte x) { Value = x; }
        public object Clone() { return new CategoryForQuest(this.Value); }
        /// <summary>
        /// Plain decimal, so Value 5 prints 5.
        /// </summary>
        public override string ToString() { return this.Value.ToString(); }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// A boxed Byte with the same number is unequal because the as cast yields null.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as CategoryForQuest); }
        public bool Equals(CategoryForQuest o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Same null rules as the other ids: both null equal, one null unequal.
        /// </summary>
        public static bool operator ==(CategoryForQuest x, CategoryForQuest y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(CategoryForQuest x, CategoryForQuest y) { return !(x == y); }

        /// <summary>
        /// Any Byte converts directly; there is no range to check.
        /// </summary>
        public static explicit operator CategoryForQuest(Byte x) { return new CategoryForQuest(x); }
        public static explicit operator Byte(CategoryForQuest x) { return x.Value; }
    }
    /// <summary>
    /// 歓談枠 ID。
    /// </summary>
    public sealed class MessageWindowId : ICloneable, IEquatable<MessageWindowId>
    {
        /// <summary>
        /// Equality-only wrapper around a UInt32. Being a separate type from
        /// MessageWindowMessageId, it is never equal to one through Equals(object), even with the
        /// same Value.
        /// </summary>
        public UInt32 Value { get; private set; }
        public MessageWindowId() { Value = 0U; }
        public MessageWindowId(UInt32 x) { Value = x; }
        public object Clone() { return new MessageWindowId(this.Value); }
        /// <summary>
        /// Plain decimal text of Value.
        /// </summary>
        public override string ToString() { return this.Value.ToString(); }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as MessageWindowId); }
        /// <summary>
        /// Null is unequal; otherwise Values decide.
        /// </summary>
        public bool Equals(MessageWindowId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Both null is true, one null is false.
        /// </summary>
        public static bool operator ==(MessageWindowId x, MessageWindowId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(MessageWindowId x, MessageWindowId y) { return !(x == y); }

        public static explicit operator MessageWindowId(UInt32 x) { return new MessageWindowId(x); }
        /// <summary>
        /// A null id throws NullReferenceException here.
        /// </summary>
        public static explicit operator UInt32(MessageWindowId x) { return x.Value; }
    }
    /// <summary>
    /// 歓談枠発言 ID。
    /// </summary>
    public sealed class MessageWindowMessageId : ICloneable, IEquatable<MessageWindowMessageId>
    {
        /// <summary>
        /// Equality-only wrapper around a UInt32, with the same null rules as MessageWindowId.
        /// </summary>
        public UInt32 Value { get; private set; }
        public MessageWindowMessageId() { Value = 0U; }
        public MessageWindowMessageId(UInt32 x) { Value = x; }
        public object Clone() { return new MessageWindowMessageId(this.Value); }
        /// <summary>
        /// Plain decimal text with no padding.
        /// </summary>
        public override string ToString() { return this.Value.ToString(); }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        /// <summary>
        /// Objects of other types, MessageWindowId included, compare unequal.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as MessageWindowMessageId); }
        public bool Equals(MessageWindowMessageId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Same null handling as the other == operators: both null is true.
        /// </summary>
        public static bool operator ==(MessageWindowMessageId x, MessageWindowMessageId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(MessageWindowMessageId x, MessageWindowMessageId y) { return !(x == y); }

        public static explicit operator MessageWindowMessageId(UInt32 x) { return new MessageWindowMessageId(x); }
        /// <summary>
        /// Reads x.Value, so a null id throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt32(MessageWindowMessageId x) { return x.Value; }
    }
    /// <summary>
    /// バトル UI パーツ ID。
    /// </summary>
    public sealed class BattleUIWidgetId : ICloneable, IComparable<BattleUIWidgetId>, IEquatable<BattleUIWidgetId>
    {
        /// <summary>
        /// Same packed 8/8/16 layout and UUU_MMM_LLLLL text form as the teleport ids and QuestId,
        /// with no direct comparison against UInt32.
        /// </summary>
        public UInt32 Value { get; private set; }
        public BattleUIWidgetId() { Value = 0U; }
        public BattleUIWidgetId(UInt32 x) { Value = x; }
        public object Clone() { return new BattleUIWidgetId(this.Value); }
        /// <summary>
        /// Always 13 characters, the only length TryParse accepts.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower); }
        /// <summary>
        /// Value order: Upper dominates, then Middle, then Lower; null sorts below.
        /// </summary>
        public int CompareTo(BattleUIWidgetId o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// null &lt; id is true, id &lt; null is false.
        /// </summary>
        public static bool operator <(BattleUIWidgetId x, BattleUIWidgetId y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// A null left operand is &lt;= anything.
        /// </summary>
        public static bool operator <=(BattleUIWidgetId x, BattleUIWidgetId y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Evaluated as y &lt; x; null &gt; null is false.
        /// </summary>
        public static bool operator >(BattleUIWidgetId x, BattleUIWidgetId y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// A null right operand gives true.
        /// </summary>
        public static bool operator >=(BattleUIWidgetId x, BattleUIWidgetId y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as BattleUIWidgetId); }
        /// <summary>
        /// Equal when packed Values match; null is unequal.
        /// </summary>
        public bool Equals(BattleUIWidgetId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        public static bool operator ==(BattleUIWidgetId x, BattleUIWidgetId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(BattleUIWidgetId x, BattleUIWidgetId y) { return !(x == y); }

        /// <summary>
        /// The number is stored as the packed Value without masking.
        /// </summary>
        public static explicit operator BattleUIWidgetId(UInt32 x) { return new BattleUIWidgetId(x); }
        public static explicit operator UInt32(BattleUIWidgetId x) { return x.Value; }

        /// <summary>
        /// Masks each part; (1, 2, 3) packs to 0x01020003.
        /// </summary>
        public BattleUIWidgetId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            this.Value = (((upper & 0xFFU) << 24) | ((middle & 0xFFU) << 16) | ((lower & 0xFFFFU) << 0));
        }
        /// <summary>
        /// Throws FormatException for any text TryParse rejects.
        /// </summary>
        public static BattleUIWidgetId Parse(string id)
        {
            BattleUIWidgetId result;
            if (!BattleUIWidgetId.TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            else
            {
                return result;
            }
        }
        public static bool TryParse(string id, out BattleUIWidgetId result)
        {
            // Cleared so that each early false return leaves result null.
            result = null;
            if (id == null || id.Length != 13)
            {
                return false;
            }
            // Separators must sit at indices 3 and 7, so 1_002_000003 fails even at length 13.
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            UInt32 upper;
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Rejects parsed fields that would not fit their bit slots, such as 999 for Upper.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            // Fields are in range, so masking in the constructor changes nothing.
            result = new BattleUIWidgetId(upper, middle, lower);
            return true;
        }
        public UInt32 Upper { get { return (((this.Value) >> 24) & 0xFFU); } }
        /// <summary>
        /// Returns a new id; the receiver stays as it was.
        /// </summary>
        public BattleUIWidgetId SetUpper(UInt32 value) { return new BattleUIWidgetId(value, this.Middle, this.Lower); }
        public UInt32 Middle { get { return (((this.Value) >> 16) & 0xFFU); } }
        public BattleUIWidgetId SetMiddle(UInt32 value) { return new BattleUIWidgetId(this.Upper, value, this.Lower); }
        public UInt32 Lower { get { return (((this.Value) >> 0) & 0xFFFFU); } }
        /// <summary>
        /// The lower part is masked to 16 bits in the new id.
        /// </summary>
        public BattleUIWidgetId SetLower(UInt32 value) { return new BattleUIWidgetId(this.Upper, this.Middle, value); }
    }
    /// <summary>
    /// バトル UI パーツセット ID。
    /// </summary>
    public sealed class BattleUIWidgetSetId : ICloneable, IComparable<BattleUIWidgetSetId>, IEquatable<BattleUIWidgetSetId>
    {
        /// <summary>
        /// A separate type from BattleUIWidgetId with identical packing. A set id and a widget id
        /// with the same text are still unequal through Equals(object).
        /// </summary>
        public UInt32 Value { get; private set; }
        public BattleUIWidgetSetId() { Value = 0U; }
        public BattleUIWidgetSetId(UInt32 x) { Value = x; }
        public object Clone() { return new BattleUIWidgetSetId(this.Value); }
        /// <summary>
        /// Zero-padded 13-character form; Value 0x01020003 prints 001_002_00003.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower); }
        /// <summary>
        /// Orders by Value; CompareTo(null) returns 1.
        /// </summary>
        public int CompareTo(BattleUIWidgetSetId o)
        {
            if (object.ReferenceEquals(o, null))
            {
                return 1;
            }
            else
            {
                return this.Value.CompareTo(o.Value);
            }
        }
        /// <summary>
        /// Null sorts first; null &lt; null is false.
        /// </summary>
        public static bool operator <(BattleUIWidgetSetId x, BattleUIWidgetSetId y)
        {
            if (!object.ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            else
            {
                return !object.ReferenceEquals(y, null);
            }
        }
        /// <summary>
        /// A null left side is &lt;= anything.
        /// </summary>
        public static bool operator <=(BattleUIWidgetSetId x, BattleUIWidgetSetId y)
        {
            if (object.ReferenceEquals(x, null))
            {
                return true;
            }
            else
            {
                return !(x.CompareTo(y) > 0);
            }
        }
        /// <summary>
        /// Evaluated as y &lt; x; a null right side gives whether x is non-null.
        /// </summary>
        public static bool operator >(BattleUIWidgetSetId x, BattleUIWidgetSetId y)
        {
            if (!object.ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            else
            {
                return !object.ReferenceEquals(x, null);
            }
        }
        /// <summary>
        /// A null right side gives true.
        /// </summary>
        public static bool operator >=(BattleUIWidgetSetId x, BattleUIWidgetSetId y)
        {
            if (object.ReferenceEquals(y, null))
            {
                return true;
            }
            else
            {
                return !(y.CompareTo(x) > 0);
            }
        }

        public override int GetHashCode() { return this.Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as BattleUIWidgetSetId); }
        public bool Equals(BattleUIWidgetSetId o) { if (!object.ReferenceEquals(o, null)) { return this.Value.Equals(o.Value); } else { return false; } }
        /// <summary>
        /// Reference check first, then Values; exactly one null side is false.
        /// </summary>
        public static bool operator ==(BattleUIWidgetSetId x, BattleUIWidgetSetId y) { return (object.ReferenceEquals(x, y)) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(BattleUIWidgetSetId x, BattleUIWidgetSetId y) { return !(x == y); }

        public static explicit operator BattleUIWidgetSetId(UInt32 x) { return new BattleUIWidgetSetId(x); }
        /// <summary>
        /// Throws NullReferenceException on a null id.
        /// </summary>
        public static explicit operator UInt32(BattleUIWidgetSetId x) { return x.Value; }

        /// <summary>
        /// Masks each part; upper 300 becomes 44 instead of overflowing into higher bits.
        /// </summary>
        public BattleUIWidgetSetId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            this.Value = (((upper & 0xFFU) << 24) | ((middle & 0xFFU) << 16) | ((lower & 0xFFFFU) << 0));
        }
        /// <summary>
        /// Any failure of TryParse surfaces as a FormatException.
        /// </summary>
        public static BattleUIWidgetSetId Parse(string id)
        {
            BattleUIWidgetSetId result;
            if (!BattleUIWidgetSetId.TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            else
            {
                return result;
            }
        }
        public static bool TryParse(string id, out BattleUIWidgetSetId result)
        {
            // Null until every check passes.
            result = null;
            if (id == null || id.Length != 13)
            {
                return false;
            }
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            UInt32 upper;
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Three-digit and five-digit fields can exceed 255 and 65535; such strings fail here.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            // Packing in-range parts means ToString gives back the same three numbers.
            result = new BattleUIWidgetSetId(upper, middle, lower);
            return true;
        }
        /// <summary>
        /// Bits 24 to 31 of Value.
        /// </summary>
        public UInt32 Upper { get { return (((this.Value) >> 24) & 0xFFU); } }
        /// <summary>
        /// New instance with Upper replaced, masked to 8 bits.
        /// </summary>
        public BattleUIWidgetSetId SetUpper(UInt32 value) { return new BattleUIWidgetSetId(value, this.Middle, this.Lower); }
        /// <summary>
        /// Bits 16 to 23 of Value.
        /// </summary>
        public UInt32 Middle { get { return (((this.Value) >> 16) & 0xFFU); } }
        public BattleUIWidgetSetId SetMiddle(UInt32 value) { return new BattleUIWidgetSetId(this.Upper, value, this.Lower); }
        /// <summary>
        /// Bits 0 to 15 of Value.
        /// </summary>
        public UInt32 Lower { get { return (((this.Value) >> 0) & 0xFFFFU); } }
        /// <summary>
        /// New instance with Lower replaced, masked to 16 bits; this one is unchanged.
        /// </summary>
        public BattleUIWidgetSetId SetLower(UInt32 value) { return new BattleUIWidgetSetId(this.Upper, this.Middle, value); }
    }
}
