/*
 * Stores an immutable 32-bit identifier built from an 8-bit upper field, an 8-bit middle field and
 * a 16-bit lower field. ToString writes the fields as zero-padded groups joined by underscores,
 * and TryParse reads that 13-character form back after checking its shape and ranges. Ordering,
 * equality and hashing use only Value. There are no operators for raw UInt32, so plain numbers go
 * through the explicit casts.
 */
using System;

namespace SolteRex
{
    public sealed class SummonCategoryId
        : ICloneable
        , IComparable<SummonCategoryId>
        , IEquatable<SummonCategoryId>
    {
        /// <summary>
        /// Only the constructors assign this, so the Set methods have to return new instances.
        /// </summary>
        public UInt32 Value { get; private set; }

        public SummonCategoryId() { Value = 0; }
        /// <summary>
        /// Any 32-bit value is kept unchanged, and Upper, Middle and Lower recover it exactly
        /// because together they span all 32 bits.
        /// </summary>
        public SummonCategoryId(UInt32 x) { Value = x; }

        public Object Clone() { return new SummonCategoryId(Value); }
        /// <summary>
        /// The fields never exceed 255, 255 and 65535, so the output always has the 13-character
        /// shape that TryParse checks.
        /// </summary>
        public override String ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        /// <summary>
        /// A null argument ranks below this instance, and Upper's high bits make the order Upper
        /// first, then Middle, then Lower.
        /// </summary>
        public int CompareTo(SummonCategoryId o)
        {
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(SummonCategoryId x, SummonCategoryId y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(SummonCategoryId x, SummonCategoryId y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Compared from y's side so that a null x is never dereferenced.
        /// </summary>
        public static bool operator >(SummonCategoryId x, SummonCategoryId y)
        {
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(SummonCategoryId x, SummonCategoryId y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// A boxed UInt32 or any other non-SummonCategoryId object becomes null through the as cast
        /// and so compares unequal.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as SummonCategoryId); }
        public Boolean Equals(SummonCategoryId o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(SummonCategoryId x, SummonCategoryId y)
        {
            // Two nulls are equal; a null against an instance is not.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(SummonCategoryId x, SummonCategoryId y)
        {
            return !(x == y);
        }

        public static explicit operator SummonCategoryId(UInt32 x) { return new SummonCategoryId(x); }
        /// <summary>
        /// Throws NullReferenceException for a null argument.
        /// </summary>
        public static explicit operator UInt32(SummonCategoryId x) { return x.Value; }

        public SummonCategoryId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            // Example: (2, 255, 0) packs to 0x02FF0000, which prints as 002_255_00000. Because of
            // the masks, a middle of 256 would be stored as 0.
            Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | ((lower & 0xFFFF) << 0);
        }

        public static SummonCategoryId Parse(string id)
        {
            SummonCategoryId result;
            // This FormatException covers every TryParse failure, not only out-of-range groups.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }

        public static bool TryParse(string id, out SummonCategoryId result)
        {
            result = null;
            // A null id fails. Only the 13-character form with underscores at 3 and 7 gets as
            // far as digit parsing.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            UInt32 upper;
            // Each call receives one group's offset and width in the layout that ToString
            // produces.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // This rejects groups the constructor would otherwise mask down, so 999_000_00000
            // fails here.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;

            result = new SummonCategoryId(upper, middle, lower);
            return true;
        }

        public UInt32 Upper { get { return ((Value >> 24) & 0xFF); } }
        /// <summary>
        /// Returns a new instance with one field swapped; the value passes through the
        /// constructor's mask.
        /// </summary>
        public SummonCategoryId SetUpper(UInt32 value) { return new SummonCategoryId(value, Middle, Lower); }
        public UInt32 Middle { get { return ((Value >> 16) & 0xFF); } }
        public SummonCategoryId SetMiddle(UInt32 value) { return new SummonCategoryId(Upper, value, Lower); }
        public UInt32 Lower { get { return ((Value >> 0) & 0xFFFF); } }
        public SummonCategoryId SetLower(UInt32 value) { return new SummonCategoryId(Upper, Middle, value); }
    }
}
