/*
 * Packs three numeric parts into one unsigned 32-bit key: an 8-bit upper part in bits 24–31, an
 * 8-bit middle part in bits 16–23 and a 16-bit lower part in bits 0–15. ToString writes the parts
 * as a zero-padded 3_3_5 digit string, which always has the 13-character shape that TryParse
 * checks for. Ordering, hashing and equality all work on the packed number, so keys sort by upper
 * part first, then middle, then lower. The Set methods build a new instance instead of changing
 * this one.
 */
using System;

namespace SolteRex
{
    public sealed class EvoRequirementGroupId : ICloneable, IComparable<EvoRequirementGroupId>, IEquatable<EvoRequirementGroupId>
    {
        public uint Value { get; private set; }

        public EvoRequirementGroupId() { Value = 0u; }
        public EvoRequirementGroupId(uint x) { Value = x; }

        public object Clone() { return new EvoRequirementGroupId(Value); }
        /// <summary>
        /// Example: upper 1, middle 2 and lower 3 (Value 16908291) print as 001_002_00003. The
        /// widest parts, 255 and 65535, still fit the three-digit and five-digit fields.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(EvoRequirementGroupId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(EvoRequirementGroupId x, EvoRequirementGroupId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(EvoRequirementGroupId x, EvoRequirementGroupId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(EvoRequirementGroupId x, EvoRequirementGroupId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(EvoRequirementGroupId x, EvoRequirementGroupId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as EvoRequirementGroupId); }
        public bool Equals(EvoRequirementGroupId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(EvoRequirementGroupId x, EvoRequirementGroupId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(EvoRequirementGroupId x, EvoRequirementGroupId y) { return !(x == y); }
        public static explicit operator EvoRequirementGroupId(uint x) { return new EvoRequirementGroupId(x); }
        public static explicit operator uint(EvoRequirementGroupId x) { return x.Value; }

        public EvoRequirementGroupId(uint upper, uint middle, uint lower)
        {
            // Each part is masked before shifting, so out-of-range input is truncated rather than
            // rejected: an upper of 0x1FF keeps only 0xFF and cannot spill into the other fields.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static EvoRequirementGroupId Parse(string id)
        {
            EvoRequirementGroupId result;
            // Any TryParse failure, including a bad shape, becomes a FormatException; on success
            // the parsed instance is returned.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out EvoRequirementGroupId result)
        {
            result = null;
            // A null id fails, and the length must equal the 13-character form that ToString writes.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Three digits can hold up to 999 and five up to 99999, so this range check rejects
            // text such as 256_000_00000 or 000_000_70000, which the masks in the constructor
            // would otherwise truncate silently.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new EvoRequirementGroupId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        public EvoRequirementGroupId SetUpper(uint value) { return new EvoRequirementGroupId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        public EvoRequirementGroupId SetMiddle(uint value) { return new EvoRequirementGroupId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        public EvoRequirementGroupId SetLower(uint value) { return new EvoRequirementGroupId(Upper, Middle, value); }
    }
}
