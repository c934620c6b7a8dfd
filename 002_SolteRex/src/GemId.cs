/*
 * Holds an immutable 32-bit identifier split into an 8-bit upper field, an 8-bit middle field and
 * a 16-bit lower field. ToString turns these into the 13-character zero-padded form and TryParse
 * turns them back. Ordering, equality and hashing go through Value only. Unlike GemIconId, there
 * are no operators that take a raw UInt32, so comparing with a plain number needs an explicit cast
 * or Value.
 */
using System;

namespace SolteRex
{
    public sealed class GemId
        : ICloneable
        , IComparable<GemId>
        , IEquatable<GemId>
    {
        public UInt32 Value { get; private set; }

        public GemId() { Value = 0; }
        /// <summary>
        /// Any 32-bit value is stored unchanged; the field getters below split it into its three
        /// parts.
        /// </summary>
        public GemId(UInt32 x) { Value = x; }

        public Object Clone() { return new GemId(Value); }
        public override String ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(GemId o)
        {
            // A null argument ranks below this instance, and since Upper occupies the high bits,
            // the order is by Upper, then Middle, then Lower.
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(GemId x, GemId y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(GemId x, GemId y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Written from y's side so a null x is never dereferenced.
        /// </summary>
        public static bool operator >(GemId x, GemId y)
        {
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(GemId x, GemId y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// A boxed UInt32 or any other type yields null from the as cast and so compares unequal.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as GemId); }
        public Boolean Equals(GemId o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(GemId x, GemId y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(GemId x, GemId y)
        {
            return !(x == y);
        }

        public static explicit operator GemId(UInt32 x) { return new GemId(x); }
        /// <summary>
        /// Throws NullReferenceException for a null argument.
        /// </summary>
        public static explicit operator UInt32(GemId x) { return x.Value; }

        public GemId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            // Example: (255, 0, 65535) packs to 0xFF00FFFF, the largest possible Upper combined
            // with the largest possible Lower.
            Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | ((lower & 0xFFFF) << 0);
        }

        public static GemId Parse(string id)
        {
            GemId result;
            // This one message is used for every failed parse, including a wrong length or a
            // misplaced underscore.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }

        public static bool TryParse(string id, out GemId result)
        {
            result = null;
            // A null id fails. The digit groups sit at 0..2, 4..6 and 8..12. The constructor
            // truncates three-digit groups above 255 and five-digit groups above 65535.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            UInt32 upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Since this range check runs before construction, 256_000_00000 fails here instead of
            // reaching the constructor's masking and becoming 000_000_00000.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;

            result = new GemId(upper, middle, lower);
            return true;
        }

        public UInt32 Upper { get { return ((Value >> 24) & 0xFF); } }
        /// <summary>
        /// Each Set method returns a new GemId with one field replaced and leaves this instance
        /// untouched.
        /// </summary>
        public GemId SetUpper(UInt32 value) { return new GemId(value, Middle, Lower); }
        public UInt32 Middle { get { return ((Value >> 16) & 0xFF); } }
        public GemId SetMiddle(UInt32 value) { return new GemId(Upper, value, Lower); }
        public UInt32 Lower { get { return ((Value >> 0) & 0xFFFF); } }
        public GemId SetLower(UInt32 value) { return new GemId(Upper, Middle, value); }
    }
}
