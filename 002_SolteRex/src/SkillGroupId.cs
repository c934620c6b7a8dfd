/*
 * Holds an unsigned 32-bit number whose top byte, next byte and low 16 bits are read as the upper,
 * middle and lower parts. The type is an immutable wrapper: the parts are decoded on each access
 * by shifting and masking, comparisons and hashes use the whole number, and new values come from
 * the constructors, Parse, TryParse or the Set methods. Its text form is the fixed 13-character
 * 3_3_5 digit pattern.
 */
using System;

namespace SolteRex
{
    public sealed class SkillGroupId : ICloneable, IComparable<SkillGroupId>, IEquatable<SkillGroupId>
    {
        public uint Value { get; private set; }

        public SkillGroupId() { Value = 0u; }
        public SkillGroupId(uint x) { Value = x; }

        public object Clone() { return new SkillGroupId(Value); }
        /// <summary>
        /// Leading zeros pad each part to a fixed width, so under ordinal string comparison the
        /// order of ToString output matches the numeric order of Value.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(SkillGroupId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            // Returns the sign of the uint comparison of the packed values; for example,
            // 001_000_00000 (16777216) is greater than 000_255_65535 (16777215).
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(SkillGroupId x, SkillGroupId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(SkillGroupId x, SkillGroupId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(SkillGroupId x, SkillGroupId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(SkillGroupId x, SkillGroupId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        /// <summary>
        /// Equal ids have equal Value and therefore equal hash codes, which keeps them consistent
        /// as dictionary keys.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as SkillGroupId); }
        public bool Equals(SkillGroupId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(SkillGroupId x, SkillGroupId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(SkillGroupId x, SkillGroupId y) { return !(x == y); }
        /// <summary>
        /// No masking or parsing is done: the uint becomes the packed value as it is.
        /// </summary>
        public static explicit operator SkillGroupId(uint x) { return new SkillGroupId(x); }
        public static explicit operator uint(SkillGroupId x) { return x.Value; }

        public SkillGroupId(uint upper, uint middle, uint lower)
        {
            // Parts wider than their fields are truncated here; only TryParse rejects them.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static SkillGroupId Parse(string id)
        {
            SkillGroupId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out SkillGroupId result)
        {
            result = null;
            // Length 13 is exactly 3 + 1 + 3 + 1 + 5, the digits and two underscores of the text
            // form.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // result remains null on this path, because it is assigned only after every check
            // passes.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new SkillGroupId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        public SkillGroupId SetUpper(uint value) { return new SkillGroupId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        public SkillGroupId SetMiddle(uint value) { return new SkillGroupId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        /// <summary>
        /// Example: an id of 003_004_00005 with SetLower(6) yields 003_004_00006 as a new instance.
        /// </summary>
        public SkillGroupId SetLower(uint value) { return new SkillGroupId(Upper, Middle, value); }
    }
}
