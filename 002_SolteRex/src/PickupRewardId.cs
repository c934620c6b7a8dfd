/*
 * Represents an id stored as one unsigned 32-bit number built from an 8-bit upper part, an 8-bit
 * middle part and a 16-bit lower part. Instances never change after construction: equality,
 * hashing and ordering run on the packed number, equality also works against raw uint values, and
 * the Set methods return modified copies. The text form is three digits, underscore, three digits,
 * underscore, five digits; ToString writes it, and Parse or TryParse read it back.
 */
using System;

namespace SolteRex
{
    public sealed class PickupRewardId : ICloneable, IComparable<PickupRewardId>, IEquatable<PickupRewardId>, IEquatable<uint>
    {
        public uint Value { get; private set; }

        public PickupRewardId() { Value = 0u; }
        public PickupRewardId(uint x) { Value = x; }

        public object Clone() { return new PickupRewardId(Value); }
        /// <summary>
        /// Example: Value 0 prints as 000_000_00000, and Value 0xFFFFFFFF prints as 255_255_65535.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(PickupRewardId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(PickupRewardId x, PickupRewardId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(PickupRewardId x, PickupRewardId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(PickupRewardId x, PickupRewardId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(PickupRewardId x, PickupRewardId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as PickupRewardId); }
        /// <summary>
        /// Checks the argument for null before reading it, so Equals(null) is false and does not
        /// throw.
        /// </summary>
        public bool Equals(PickupRewardId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(PickupRewardId x, PickupRewardId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(PickupRewardId x, PickupRewardId y) { return !(x == y); }
        public bool Equals(uint x) { return Value.Equals(x); }
        public static bool operator ==(PickupRewardId x, uint y) { return !object.ReferenceEquals(x, null) && x.Value == y; }
        public static bool operator !=(PickupRewardId x, uint y) { return !(x == y); }
        /// <summary>
        /// Null on the right never equals a uint, so 0 == (PickupRewardId)null is false.
        /// </summary>
        public static bool operator ==(uint x, PickupRewardId y) { return !object.ReferenceEquals(y, null) && x == y.Value; }
        public static bool operator !=(uint x, PickupRewardId y) { return !(x == y); }
        /// <summary>
        /// Takes the uint as the already-packed value without masking, so
        /// (PickupRewardId)0x01020003 has parts 1, 2 and 3.
        /// </summary>
        public static explicit operator PickupRewardId(uint x) { return new PickupRewardId(x); }
        public static explicit operator uint(PickupRewardId x) { return x.Value; }

        public PickupRewardId(uint upper, uint middle, uint lower)
        {
            // Masking keeps every part within its own bits, so the combination cannot overflow 32
            // bits whatever the inputs.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static PickupRewardId Parse(string id)
        {
            PickupRewardId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out PickupRewardId result)
        {
            result = null;
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            // Each range test sits beside its own parse, so an upper such as 300 returns false
            // before the middle and lower fields are read.
            if (!StringParser.TryParse(id, 0, 3, out upper) || upper > 0xFFu) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle) || middle > 0xFFu) return false;
            uint lower;
            // The five-digit field can spell up to 99999, so this bound rejects 70000 instead of
            // letting the constructor cut it to 4464.
            if (!StringParser.TryParse(id, 8, 5, out lower) || lower > 0xFFFFu) return false;
            result = new PickupRewardId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        public PickupRewardId SetUpper(uint value) { return new PickupRewardId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        /// <summary>
        /// Keeps Upper and Lower and passes the new middle through the masking constructor, so only
        /// its low 8 bits are stored.
        /// </summary>
        public PickupRewardId SetMiddle(uint value) { return new PickupRewardId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        public PickupRewardId SetLower(uint value) { return new PickupRewardId(Upper, Middle, value); }
    }
}
