/*
 * Combines an 8-bit upper field, an 8-bit middle field and a 16-bit lower field into one unsigned
 * 32-bit value and wraps it as an immutable reference type. The property getters extract the
 * fields by shifting and masking, and the three-part constructor rebuilds the value. The Set
 * methods join these two steps so that one field can be swapped. Equality and ordering compare the
 * packed number, equality also accepts raw uint values, and text conversion uses the 13-character
 * 3_3_5 digit form.
 */
using System;

namespace SolteRex
{
    public sealed class NpcTargetGroupId : ICloneable, IComparable<NpcTargetGroupId>, IEquatable<NpcTargetGroupId>, IEquatable<uint>
    {
        public uint Value { get; private set; }

        public NpcTargetGroupId() { Value = 0u; }
        public NpcTargetGroupId(uint x) { Value = x; }

        public object Clone() { return new NpcTargetGroupId(Value); }
        /// <summary>
        /// The parts print in decimal, not hex: Value 0xFF00FFFF becomes 255_000_65535.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(NpcTargetGroupId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(NpcTargetGroupId x, NpcTargetGroupId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        /// <summary>
        /// With a null left side this returns true before looking at the right side, so null &lt;=
        /// null and null &lt;= any id both hold.
        /// </summary>
        public static bool operator <=(NpcTargetGroupId x, NpcTargetGroupId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(NpcTargetGroupId x, NpcTargetGroupId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(NpcTargetGroupId x, NpcTargetGroupId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as NpcTargetGroupId); }
        public bool Equals(NpcTargetGroupId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(NpcTargetGroupId x, NpcTargetGroupId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(NpcTargetGroupId x, NpcTargetGroupId y) { return !(x == y); }
        public bool Equals(uint x) { return Value.Equals(x); }
        /// <summary>
        /// Matches the raw uint against the packed value, so an id built from parts 0, 1 and 0
        /// equals 65536.
        /// </summary>
        public static bool operator ==(NpcTargetGroupId x, uint y) { return !object.ReferenceEquals(x, null) && x.Value == y; }
        public static bool operator !=(NpcTargetGroupId x, uint y) { return !(x == y); }
        public static bool operator ==(uint x, NpcTargetGroupId y) { return !object.ReferenceEquals(y, null) && x == y.Value; }
        public static bool operator !=(uint x, NpcTargetGroupId y) { return !(x == y); }
        public static explicit operator NpcTargetGroupId(uint x) { return new NpcTargetGroupId(x); }
        public static explicit operator uint(NpcTargetGroupId x) { return x.Value; }

        public NpcTargetGroupId(uint upper, uint middle, uint lower)
        {
            // Bits outside each field's width are dropped before shifting, so the fields never
            // overlap; a lower of 0x10005 is stored as 5.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static NpcTargetGroupId Parse(string id)
        {
            NpcTargetGroupId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out NpcTargetGroupId result)
        {
            result = null;
            if (id == null || id.Length != 13) return false;
            // Both underscore positions are checked before any digits are read, so a misshapen
            // string fails without calling StringParser.
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Three digits allow up to 999 and five up to 99999, more than the fields hold, so
            // these bounds are what keep parsed text within 255, 255 and 65535.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new NpcTargetGroupId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        public NpcTargetGroupId SetUpper(uint value) { return new NpcTargetGroupId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        public NpcTargetGroupId SetMiddle(uint value) { return new NpcTargetGroupId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        /// <summary>
        /// Returns a new id and leaves this one as it was; a Lower above 65535 keeps only its low
        /// 16 bits.
        /// </summary>
        public NpcTargetGroupId SetLower(uint value) { return new NpcTargetGroupId(Upper, Middle, value); }
    }
}
