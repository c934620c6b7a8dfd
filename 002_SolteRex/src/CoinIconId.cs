/*
 * Wraps a 32-bit value as an immutable identifier packed from three fields: an 8-bit upper, an
 * 8-bit middle and a 16-bit lower part. The three-part constructor packs the fields and the Upper,
 * Middle and Lower getters unpack them. ToString and TryParse convert to and from the zero-padded
 * text "UUU_MMM_LLLLL". Ordering, equality and hashing all go through the packed Value, so they
 * agree with one another. The Set methods return new instances, and the id can also be compared
 * with a raw uint from either side.
 */
using System;

namespace SolteRex
{
    #region class CoinIconId
    /// <summary>
    /// コインアイコンのID
    /// </summary>
    public sealed class CoinIconId : ICloneable, IComparable<CoinIconId>, IComparable<uint>, IEquatable<CoinIconId>, IEquatable<uint>
    {
        /// <summary>
        /// Only the constructors set this, so an instance never changes after creation. The layout
        /// is upper in bits 24-31, middle in bits 16-23 and lower in bits 0-15.
        /// </summary>
        public uint Value { get; private set; }

        public CoinIconId() { Value = 0; }

        public CoinIconId(uint x) { Value = x; }

        public object Clone() { return new CoinIconId(Value); }

        /// <summary>
        /// Each field is padded to its fixed width, so Value 0x01020003 prints as "001_002_00003",
        /// the same shape TryParse accepts.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        /// <summary>
        /// A null argument sorts below every instance, so this returns 1. Otherwise the packed
        /// values compare, which orders by upper, then middle, then lower.
        /// </summary>
        public int CompareTo(CoinIconId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// In all four id-to-id operators null counts as the smallest value. Null is less than any
        /// instance, but two nulls are not less than each other.
        /// </summary>
        public static bool operator <(CoinIconId x, CoinIconId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(CoinIconId x, CoinIconId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(CoinIconId x, CoinIconId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(CoinIconId x, CoinIconId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public int CompareTo(uint o) { return Value.CompareTo(o); }

        /// <summary>
        /// In the operators that mix an id with a uint, a null id counts as smaller than every
        /// uint. The boxed uint is never a null reference, so those checks always resolve the same
        /// way.
        /// </summary>
        public static bool operator <(CoinIconId x, uint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(CoinIconId x, uint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value.CompareTo(y) <= 0;
            }
            return true;
        }

        public static bool operator >(CoinIconId x, uint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return y.CompareTo(x.Value) < 0;
            }
            return false;
        }

        public static bool operator >=(CoinIconId x, uint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return y.CompareTo(x.Value) <= 0;
            }
            return ReferenceEquals(y, null);
        }

        public static bool operator <(uint x, CoinIconId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x.CompareTo(y.Value) < 0;
            }
            return false;
        }

        public static bool operator <=(uint x, CoinIconId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x.CompareTo(y.Value) <= 0;
            }
            return ReferenceEquals(x, null);
        }

        public static bool operator >(uint x, CoinIconId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.Value.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(uint x, CoinIconId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.Value.CompareTo(x) <= 0;
            }
            return true;
        }

        /// <summary>
        /// Hashes the packed value to match Equals, so equal ids can serve as dictionary keys.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }

        /// <summary>
        /// The as-cast turns null, or an object of another type, into null, which Equals then
        /// rejects.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as CoinIconId); }

        public bool Equals(CoinIconId o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        /// <summary>
        /// Two nulls are equal, and a null and an instance are not; otherwise the packed values
        /// decide.
        /// </summary>
        public static bool operator ==(CoinIconId x, CoinIconId y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(CoinIconId x, CoinIconId y) { return !(x == y); }

        public bool Equals(uint x) { return Value.Equals(x); }

        public static bool operator ==(CoinIconId x, uint y) { return !ReferenceEquals(x, null) && x.Value == y; }

        public static bool operator !=(CoinIconId x, uint y) { return !(x == y); }

        public static bool operator ==(uint x, CoinIconId y) { return !ReferenceEquals(y, null) && x == y.Value; }

        public static bool operator !=(uint x, CoinIconId y) { return !(x == y); }

        public static explicit operator CoinIconId(uint x) { return new CoinIconId(x); }

        /// <summary>
        /// Reads Value directly, so converting a null id throws NullReferenceException.
        /// </summary>
        public static explicit operator uint(CoinIconId x) { return x.Value; }

        /// <summary>
        /// The masks drop bits beyond each field's width, so upper 0x1FF keeps only 0xFF. Upper 1,
        /// middle 2 and lower 3 pack to 0x01020003.
        /// </summary>
        public CoinIconId(uint upper, uint middle, uint lower) { Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF); }

        /// <summary>
        /// Throws FormatException for every input TryParse rejects, whether the shape is wrong or a
        /// field is out of range.
        /// </summary>
        public static CoinIconId Parse(string id)
        {
            CoinIconId result;
            if (!TryParse(id, out result))
            {
                throw new FormatException("too large values");
            }
            return result;
        }

        /// <summary>
        /// A null id fails. The text must be exactly 13 characters, with '_' at indexes 3 and 7
        /// and digit groups at 0, 4 and 8 of lengths 3, 3 and 5.
        /// </summary>
        public static bool TryParse(string id, out CoinIconId result)
        {
            // Every failing path returns with result still null.
            result = null;
            if (id == null || id.Length != 13)
            {
                return false;
            }
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            uint upper, middle, lower;
            // Each group is read by start index and length. Three digits can reach 999 and five
            // can reach 99999, so the ranges are checked separately below.
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // Rejects text such as "256_000_00000" or "000_000_65536", whose values the
            // constructor's masks would otherwise truncate.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            result = new CoinIconId(upper, middle, lower);
            return true;
        }

        public uint Upper { get { return (Value >> 24) & 0xFF; } }

        /// <summary>
        /// Returns a new id with one field replaced. The new value is masked as in the constructor,
        /// so SetUpper(256) yields upper 0.
        /// </summary>
        public CoinIconId SetUpper(uint value) { return new CoinIconId(value, Middle, Lower); }

        public uint Middle { get { return (Value >> 16) & 0xFF; } }

        public CoinIconId SetMiddle(uint value) { return new CoinIconId(Upper, value, Lower); }

        public uint Lower { get { return (Value >> 0) & 0xFFFF; } }

        public CoinIconId SetLower(uint value) { return new CoinIconId(Upper, Middle, value); }
    }
    #endregion
}
