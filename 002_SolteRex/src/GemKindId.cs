/*
 * Represents an immutable identifier whose 32-bit Value packs three fields: 8 bits of upper, 8
 * bits of middle and 16 bits of lower. Text conversion uses the zero-padded upper_middle_lower
 * form, and TryParse checks shape and range before building an instance through the masking
 * constructor. Comparison, equality and hashing depend only on Value, so two instances with the
 * same number are interchangeable as dictionary keys.
 */
using System;

namespace SolteRex
{
    public sealed class GemKindId
        : ICloneable
        , IComparable<GemKindId>
        , IEquatable<GemKindId>
    {
        public UInt32 Value { get; private set; }

        public GemKindId() { Value = 0; }
        /// <summary>
        /// Any 32-bit value is accepted, and Upper, Middle and Lower decompose it exactly because
        /// their widths add up to 32 bits.
        /// </summary>
        public GemKindId(UInt32 x) { Value = x; }

        public Object Clone() { return new GemKindId(Value); }
        /// <summary>
        /// The output is always 13 characters with underscores at positions 3 and 7, which is the
        /// shape TryParse accepts.
        /// </summary>
        public override String ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(GemKindId o)
        {
            // A null argument sorts below every instance; otherwise the comparison on Value orders
            // by Upper first, then Middle, then Lower.
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(GemKindId x, GemKindId y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(GemKindId x, GemKindId y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        public static bool operator >(GemKindId x, GemKindId y)
        {
            // Compared from y's side so that a null x goes through the CompareTo null rule instead
            // of being dereferenced.
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(GemKindId x, GemKindId y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// The as cast yields null for any object that is not a GemKindId, including a boxed
        /// UInt32, so the result is then false.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as GemKindId); }
        public Boolean Equals(GemKindId o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(GemKindId x, GemKindId y)
        {
            // Two nulls are equal here; a null against an instance is not.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(GemKindId x, GemKindId y)
        {
            return !(x == y);
        }

        public static explicit operator GemKindId(UInt32 x) { return new GemKindId(x); }
        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt32(GemKindId x) { return x.Value; }

        public GemKindId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            // Example: (10, 20, 300) packs to 0x0A14012C, which ToString prints as 010_020_00300.
            Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | ((lower & 0xFFFF) << 0);
        }

        public static GemKindId Parse(string id)
        {
            GemKindId result;
            // Any kind of parse failure raises this FormatException, not only values that are too
            // large.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }

        public static bool TryParse(string id, out GemKindId result)
        {
            result = null;
            // A null id fails. Only the exact "000_000_00000" shape is accepted, and any other
            // length fails before digits are read.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            UInt32 upper;
            // Each call gets one group's offset and width in the same layout that ToString
            // produces.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Groups above 255 or 65535 fail here, so the constructor's masks never change parsed
            // input.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;

            result = new GemKindId(upper, middle, lower);
            return true;
        }

        public UInt32 Upper { get { return ((Value >> 24) & 0xFF); } }
        /// <summary>
        /// Returns a new instance; the new value is masked by the constructor, so SetUpper(256)
        /// yields an Upper of 0.
        /// </summary>
        public GemKindId SetUpper(UInt32 value) { return new GemKindId(value, Middle, Lower); }
        public UInt32 Middle { get { return ((Value >> 16) & 0xFF); } }
        public GemKindId SetMiddle(UInt32 value) { return new GemKindId(Upper, value, Lower); }
        public UInt32 Lower { get { return ((Value >> 0) & 0xFFFF); } }
        public GemKindId SetLower(UInt32 value) { return new GemKindId(Upper, Middle, value); }
    }
}
