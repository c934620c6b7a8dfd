/*
 * Packs three unsigned parts into one 32-bit id, with upper in the top byte, middle in the next
 * byte and lower in the low 16 bits, and exposes it as an immutable value. Because comparisons use
 * the packed number, ids order by upper part, then middle, then lower. Text conversion goes
 * through the fixed 3_3_5 digit form that ToString prints and TryParse accepts.
 */
using System;

namespace SolteRex
{
    public sealed class NpcStatusId : ICloneable, IComparable<NpcStatusId>, IEquatable<NpcStatusId>
    {
        public uint Value { get; private set; }

        public NpcStatusId() { Value = 0u; }
        public NpcStatusId(uint x) { Value = x; }

        public object Clone() { return new NpcStatusId(Value); }
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(NpcStatusId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        /// <summary>
        /// Null sorts first: null &lt; y is true for any non-null y, and x &lt; null is false
        /// because CompareTo(null) returns 1.
        /// </summary>
        public static bool operator <(NpcStatusId x, NpcStatusId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(NpcStatusId x, NpcStatusId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        /// <summary>
        /// This works by asking y to compare against x, so the null test is on y; x &gt; null is
        /// true for any non-null x.
        /// </summary>
        public static bool operator >(NpcStatusId x, NpcStatusId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(NpcStatusId x, NpcStatusId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// The as cast turns any object of another type, including a boxed uint, into null, so
        /// Equals returns false for it.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as NpcStatusId); }
        public bool Equals(NpcStatusId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(NpcStatusId x, NpcStatusId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(NpcStatusId x, NpcStatusId y) { return !(x == y); }
        public static explicit operator NpcStatusId(uint x) { return new NpcStatusId(x); }
        public static explicit operator uint(NpcStatusId x) { return x.Value; }

        public NpcStatusId(uint upper, uint middle, uint lower)
        {
            // Example: 001_010_00002 parses to (1 << 24) | (10 << 16) | 2 = 17432578.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static NpcStatusId Parse(string id)
        {
            NpcStatusId result;
            // Rethrows every TryParse rejection as FormatException, whether it comes from a wrong
            // length, a misplaced underscore, an unreadable field or an out-of-range part.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out NpcStatusId result)
        {
            result = null;
            if (id == null || id.Length != 13) return false;
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new NpcStatusId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        public NpcStatusId SetUpper(uint value) { return new NpcStatusId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        /// <summary>
        /// Replacing a part can change the ordering: raising Middle from 1 to 2 moves the id above
        /// every id with the same Upper and Middle 1, whatever their Lower.
        /// </summary>
        public NpcStatusId SetMiddle(uint value) { return new NpcStatusId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        public NpcStatusId SetLower(uint value) { return new NpcStatusId(Upper, Middle, value); }
    }
}
