/*
 * Wraps a 32-bit number as an immutable identifier that packs three fields into one value: an
 * 8-bit upper part in bits 24–31, an 8-bit middle part in bits 16–23 and a 16-bit lower part in
 * bits 0–15. ToString prints the fields as zero-padded groups. TryParse reads that same
 * 13-character text back, and the three-argument constructor and the Set methods build new
 * instances from fields. Ordering, equality and hashing all work on the packed Value, and extra
 * operators compare an instance directly with a raw UInt32.
 */
using System;

namespace SolteRex
{
    public sealed class GemIconId
        : ICloneable
        , IComparable<GemIconId>
        , IComparable<UInt32>
        , IEquatable<GemIconId>
        , IEquatable<UInt32>
    {
        /// <summary>
        /// Only the constructors assign this, so an instance never changes after creation; the Set
        /// methods return new objects instead.
        /// </summary>
        public UInt32 Value { get; private set; }

        public GemIconId() { Value = 0; }
        /// <summary>
        /// Any 32-bit value is kept as is, and because the three fields cover all 32 bits, Upper,
        /// Middle and Lower split it back without losing anything.
        /// </summary>
        public GemIconId(UInt32 x) { Value = x; }

        public Object Clone() { return new GemIconId(Value); }
        /// <summary>
        /// Upper and Middle never exceed 255 and Lower never exceeds 65535, so the text is always
        /// 13 characters: 0x01020003 prints as 001_002_00003.
        /// </summary>
        public override String ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        /// <summary>
        /// A null argument ranks below this instance. Because Upper holds the highest bits,
        /// comparing Value orders by Upper, then Middle, then Lower.
        /// </summary>
        public int CompareTo(GemIconId o)
        {
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(GemIconId x, GemIconId y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(GemIconId x, GemIconId y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Evaluated from y's side so a null x is never dereferenced; when y is null, only a
        /// non-null x counts as greater.
        /// </summary>
        public static bool operator >(GemIconId x, GemIconId y)
        {
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(GemIconId x, GemIconId y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public int CompareTo(UInt32 o)
        {
            return Value.CompareTo(o);
        }

        /// <summary>
        /// Against a raw number, a null instance ranks below every value: null &lt; n and null
        /// &lt;= n are true, and null &gt; n and null &gt;= n are false, because a boxed UInt32 is
        /// never null.
        /// </summary>
        public static bool operator <(GemIconId x, UInt32 y)
        {
            if (!ReferenceEquals(x, null)) return x.Value.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null);
        }
        public static bool operator <=(GemIconId x, UInt32 y)
        {
            return ReferenceEquals(x, null) || (x.Value.CompareTo(y) <= 0);
        }
        public static bool operator >(GemIconId x, UInt32 y)
        {
            return !ReferenceEquals(x, null) && (y.CompareTo(x.Value) < 0);
        }
        public static bool operator >=(GemIconId x, UInt32 y)
        {
            if (!ReferenceEquals(x, null)) return y.CompareTo(x.Value) <= 0;
            else return ReferenceEquals(y, null);
        }

        /// <summary>
        /// This mirrors the group above with the operands swapped: n &lt; null and n &lt;= null are
        /// false, and n &gt; null and n &gt;= null are true.
        /// </summary>
        public static bool operator <(UInt32 x, GemIconId y)
        {
            return !ReferenceEquals(y, null) && (x.CompareTo(y.Value) < 0);
        }
        public static bool operator <=(UInt32 x, GemIconId y)
        {
            if (!ReferenceEquals(y, null)) return x.CompareTo(y.Value) <= 0;
            else return ReferenceEquals(x, null);
        }
        public static bool operator >(UInt32 x, GemIconId y)
        {
            if (!ReferenceEquals(y, null)) return y.Value.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null);
        }
        public static bool operator >=(UInt32 x, GemIconId y)
        {
            return ReferenceEquals(y, null) || (y.Value.CompareTo(x) <= 0);
        }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// The as cast turns null, another type or a boxed UInt32 into null, so each of those
        /// returns false; use Equals(UInt32) to compare with a raw number.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as GemIconId); }
        public Boolean Equals(GemIconId o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(GemIconId x, GemIconId y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(GemIconId x, GemIconId y)
        {
            return !(x == y);
        }

        public Boolean Equals(UInt32 x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null instance never equals a number, so != returns true for it.
        /// </summary>
        public static bool operator ==(GemIconId x, UInt32 y)
        {
            return !ReferenceEquals(x, null) && (x.Value == y);
        }
        public static bool operator !=(GemIconId x, UInt32 y)
        {
            return !(x == y);
        }

        public static bool operator ==(UInt32 x, GemIconId y)
        {
            return !ReferenceEquals(y, null) && (x == y.Value);
        }
        public static bool operator !=(UInt32 x, GemIconId y)
        {
            return !(x == y);
        }

        public static explicit operator GemIconId(UInt32 x) { return new GemIconId(x); }
        /// <summary>
        /// A null argument throws NullReferenceException when Value is read.
        /// </summary>
        public static explicit operator UInt32(GemIconId x) { return x.Value; }

        public GemIconId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            // Each part is masked before shifting, so extra bits are dropped instead of spilling
            // into a neighbour: an upper of 257 is stored as 1. For example, (1, 2, 3) packs to
            // 0x01020003, which is 16908291.
            Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | ((lower & 0xFFFF) << 0);
        }

        public static GemIconId Parse(string id)
        {
            GemIconId result;
            // Any failure in TryParse, whether of shape or of range, surfaces as this
            // FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }

        public static bool TryParse(string id, out GemIconId result)
        {
            result = null;
            // A null id fails. The length and separator checks run before any digits are
            // parsed.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            UInt32 upper;
            // Each call is given the start offset and width of one group, matching the layout that
            // ToString writes.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;

            // Out-of-range text such as 300_000_00000 is rejected here rather than being silently
            // masked by the constructor.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new GemIconId(upper, middle, lower);
            return true;
        }

        public UInt32 Upper { get { return ((Value >> 24) & 0xFF); } }
        /// <summary>
        /// The argument goes through the constructor's mask, so SetUpper(0x1FF) stores 255 and
        /// leaves Middle and Lower as they were.
        /// </summary>
        public GemIconId SetUpper(UInt32 value) { return new GemIconId(value, Middle, Lower); }
        public UInt32 Middle { get { return ((Value >> 16) & 0xFF); } }
        public GemIconId SetMiddle(UInt32 value) { return new GemIconId(Upper, value, Lower); }
        public UInt32 Lower { get { return ((Value >> 0) & 0xFFFF); } }
        public GemIconId SetLower(UInt32 value) { return new GemIconId(Upper, Middle, value); }
    }
}
