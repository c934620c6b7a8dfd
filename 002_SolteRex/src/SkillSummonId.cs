/*
 * Holds an immutable 32-bit identifier whose upper 8, middle 8 and lower 16 bits form three
 * fields, written as zero-padded upper_middle_lower text and read back by TryParse. Instances
 * order and hash by Value. Equality, but not ordering, can also be checked directly against a raw
 * UInt32. Equals(object) uses a type test instead of an as cast, but it behaves the same way: only
 * another SkillSummonId can compare equal.
 */
using System;

namespace SolteRex
{
    public sealed class SkillSummonId
        : ICloneable
        , IComparable<SkillSummonId>
        , IEquatable<SkillSummonId>
        , IEquatable<UInt32>
    {
        public UInt32 Value { get; private set; }

        public SkillSummonId() { Value = 0; }
        /// <summary>
        /// Any 32-bit value is stored unchanged, and the three field getters split it exactly
        /// because their widths add up to 32 bits.
        /// </summary>
        public SkillSummonId(UInt32 x) { Value = x; }

        public Object Clone() { return new SkillSummonId(Value); }
        /// <summary>
        /// The text is always 13 characters, since the fields are capped at 255, 255 and 65535.
        /// </summary>
        public override String ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        /// <summary>
        /// A null argument ranks below this instance; otherwise Value order means Upper, then
        /// Middle, then Lower.
        /// </summary>
        public int CompareTo(SkillSummonId o)
        {
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(SkillSummonId x, SkillSummonId y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(SkillSummonId x, SkillSummonId y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Evaluated from y's side so that a null x never gets dereferenced.
        /// </summary>
        public static bool operator >(SkillSummonId x, SkillSummonId y)
        {
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(SkillSummonId x, SkillSummonId y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            // The is test rejects null, other types and boxed UInt32 values, so only a
            // SkillSummonId reaches the typed Equals.
            return o is SkillSummonId ? this.Equals((SkillSummonId)o) : false;
        }

        public bool Equals(SkillSummonId o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(SkillSummonId x, SkillSummonId y)
        {
            // Two nulls are equal; one null and one instance are not.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(SkillSummonId x, SkillSummonId y)
        {
            return !(x == y);
        }

        public bool Equals(UInt32 x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null instance never equals any number, so != returns true for it.
        /// </summary>
        public static bool operator ==(SkillSummonId x, UInt32 y)
        {
            return !ReferenceEquals(x, null) && (x.Value == y);
        }
        public static bool operator !=(SkillSummonId x, UInt32 y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Same rule with the number on the left.
        /// </summary>
        public static bool operator ==(UInt32 x, SkillSummonId y)
        {
            return !ReferenceEquals(y, null) && (x == y.Value);
        }
        public static bool operator !=(UInt32 x, SkillSummonId y)
        {
            return !(x == y);
        }

        public static explicit operator SkillSummonId(UInt32 x) { return new SkillSummonId(x); }
        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt32(SkillSummonId x) { return x.Value; }

        public SkillSummonId(UInt32 upper, UInt32 middle, UInt32 lower)
        {
            // Each part is masked before shifting so it cannot overflow into a neighbour. For
            // example, (0, 1, 65535) packs to 0x0001FFFF, which is 131071 and prints as
            // 000_001_65535.
            Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | ((lower & 0xFFFF) << 0);
        }

        public static SkillSummonId Parse(string id)
        {
            SkillSummonId result;
            // Every TryParse failure, including a bad shape, surfaces as this FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }

        public static bool TryParse(string id, out SkillSummonId result)
        {
            result = null;
            // A null id fails. The digit groups sit at 0..2, 4..6 and 8..12, around
            // underscores at 3 and 7.
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_') return false;
            if (id[7] != '_') return false;

            UInt32 upper;
            // Each call is given one group's offset and width, matching the text ToString writes.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            UInt32 middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            UInt32 lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Out-of-range groups are rejected here instead of being truncated by the
            // constructor's masks.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;

            result = new SkillSummonId(upper, middle, lower);
            return true;
        }

        public UInt32 Upper { get { return ((Value >> 24) & 0xFF); } }
        /// <summary>
        /// Returns a new instance with one field replaced, and the replacement passes through the
        /// constructor's mask.
        /// </summary>
        public SkillSummonId SetUpper(UInt32 value) { return new SkillSummonId(value, Middle, Lower); }
        public UInt32 Middle { get { return ((Value >> 16) & 0xFF); } }
        public SkillSummonId SetMiddle(UInt32 value) { return new SkillSummonId(Upper, value, Lower); }
        public UInt32 Lower { get { return ((Value >> 0) & 0xFFFF); } }
        public SkillSummonId SetLower(UInt32 value) { return new SkillSummonId(Upper, Middle, value); }
    }
}
