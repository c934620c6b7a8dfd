/*
 * Wraps a 32-bit value as an immutable identifier packed from an 8-bit upper, an 8-bit middle and
 * a 16-bit lower field. The three-part constructor packs the fields, the getters unpack them, and
 * ToString and TryParse map them to and from "UUU_MMM_LLLLL". Ordering, equality and hashing use
 * the packed Value, and the Set methods return new instances.
 */
using System;

namespace SolteRex
{
    #region class RaidKeyId
    /// <summary>
    /// 討伐イベントの鍵のID
    /// </summary>
    public sealed class RaidKeyId : ICloneable, IComparable<RaidKeyId>, IEquatable<RaidKeyId>
    {
        /// <summary>
        /// Only the constructors set this. Upper sits in bits 24-31, middle in bits 16-23 and lower
        /// in bits 0-15.
        /// </summary>
        public uint Value { get; private set; }

        public RaidKeyId() { Value = 0; }

        public RaidKeyId(uint x) { Value = x; }

        public object Clone() { return new RaidKeyId(Value); }

        /// <summary>
        /// Each field is zero-padded, so Value 0x01020003 prints as "001_002_00003".
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        /// <summary>
        /// Null sorts below every instance; otherwise the packed values order by upper, then
        /// middle, then lower.
        /// </summary>
        public int CompareTo(RaidKeyId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// In all four comparison operators null counts as the smallest value, and two nulls are
        /// not less than each other.
        /// </summary>
        public static bool operator <(RaidKeyId x, RaidKeyId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(RaidKeyId x, RaidKeyId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(RaidKeyId x, RaidKeyId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(RaidKeyId x, RaidKeyId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashes the packed value, matching Equals, so equal ids hash alike.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as RaidKeyId); }

        public bool Equals(RaidKeyId o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        /// <summary>
        /// Two nulls are equal, and a null and an instance are not.
        /// </summary>
        public static bool operator ==(RaidKeyId x, RaidKeyId y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(RaidKeyId x, RaidKeyId y) { return !(x == y); }

        public static explicit operator RaidKeyId(uint x) { return new RaidKeyId(x); }

        /// <summary>
        /// Converting a null id throws NullReferenceException because Value is read directly.
        /// </summary>
        public static explicit operator uint(RaidKeyId x) { return x.Value; }

        /// <summary>
        /// The masks keep only each field's width, so upper 0x1FF becomes 0xFF. Upper 1, middle 2
        /// and lower 3 give 0x01020003.
        /// </summary>
        public RaidKeyId(uint upper, uint middle, uint lower) { Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF); }

        /// <summary>
        /// Throws FormatException for every TryParse failure, whatever the cause.
        /// </summary>
        public static RaidKeyId Parse(string id)
        {
            RaidKeyId result;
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
        public static bool TryParse(string id, out RaidKeyId result)
        {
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
            // The digit groups allow up to 999 and 99999, so values the packed fields cannot hold
            // are rejected here rather than truncated.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF)
            {
                return false;
            }
            result = new RaidKeyId(upper, middle, lower);
            return true;
        }

        public uint Upper { get { return (Value >> 24) & 0xFF; } }

        /// <summary>
        /// Returns a new id with one field replaced, masked as in the constructor, so SetUpper(256)
        /// yields upper 0.
        /// </summary>
        public RaidKeyId SetUpper(uint value) { return new RaidKeyId(value, Middle, Lower); }

        public uint Middle { get { return (Value >> 16) & 0xFF; } }

        public RaidKeyId SetMiddle(uint value) { return new RaidKeyId(Upper, value, Lower); }

        public uint Lower { get { return (Value >> 0) & 0xFFFF; } }

        public RaidKeyId SetLower(uint value) { return new RaidKeyId(Upper, Middle, value); }
    }
    #endregion
}
