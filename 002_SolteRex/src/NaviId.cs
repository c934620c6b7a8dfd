/*
 * Packs an 8-bit upper, an 8-bit middle and a 16-bit lower part into one unsigned 32-bit id, whose
 * text form is three digits, underscore, three digits, underscore, five digits. It behaves as an
 * immutable value: equality, hashing and ordering use the packed number, and an id can also be
 * tested for equality against a raw uint. Parse and TryParse turn the text form back into an id,
 * and the Set methods copy the id with one part replaced.
 */
using System;

namespace SolteRex
{
    public sealed class NaviId : ICloneable, IComparable<NaviId>, IEquatable<NaviId>, IEquatable<uint>
    {
        public uint Value { get; private set; }

        public NaviId() { Value = 0u; }
        public NaviId(uint x) { Value = x; }

        public object Clone() { return new NaviId(Value); }
        /// <summary>
        /// ToString always yields 13 characters, because each part's largest value fits its padded
        /// field, and 13 is the length TryParse demands.
        /// </summary>
        public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }

        public int CompareTo(NaviId o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(NaviId x, NaviId y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(NaviId x, NaviId y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(NaviId x, NaviId y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(NaviId x, NaviId y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as NaviId); }
        public bool Equals(NaviId o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(NaviId x, NaviId y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(NaviId x, NaviId y) { return !(x == y); }
        public bool Equals(uint x) { return Value.Equals(x); }
        /// <summary>
        /// A null id is never equal to a raw uint, so comparing null with 0 gives false instead of
        /// throwing.
        /// </summary>
        public static bool operator ==(NaviId x, uint y) { return !object.ReferenceEquals(x, null) && x.Value == y; }
        public static bool operator !=(NaviId x, uint y) { return !(x == y); }
        public static bool operator ==(uint x, NaviId y) { return !object.ReferenceEquals(y, null) && x == y.Value; }
        public static bool operator !=(uint x, NaviId y) { return !(x == y); }
        public static explicit operator NaviId(uint x) { return new NaviId(x); }
        public static explicit operator uint(NaviId x) { return x.Value; }

        public NaviId(uint upper, uint middle, uint lower)
        {
            // Example: upper 2, middle 0 and lower 500 give (2 << 24) | 500 = 33554932, shown as
            // 002_000_00500.
            Value = ((upper & 0xFFu) << 24) | ((middle & 0xFFu) << 16) | ((lower & 0xFFFFu));
        }
        public static NaviId Parse(string id)
        {
            NaviId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return result;
        }
        public static bool TryParse(string id, out NaviId result)
        {
            result = null;
            if (id == null || id.Length != 13) return false;
            // The underscores must sit at indices 3 and 7, which splits the string into the 3, 3
            // and 5 character fields read below.
            if (id[3] != '_' || id[7] != '_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // On this and every other false return, result stays null, since it is assigned only
            // after all checks pass.
            if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
            result = new NaviId(upper, middle, lower);
            return true;
        }

        /// <summary>0x_______________  256 values</summary>
        public uint Upper { get { return (Value >> 24) & 0xFFu; } }
        /// <summary>
        /// Reads Middle and Lower from this id and masks value like the constructor does, so
        /// SetUpper(300) stores 300 &amp; 0xFF = 44 instead of failing.
        /// </summary>
        public NaviId SetUpper(uint value) { return new NaviId(value, Middle, Lower); }
        /// <summary>0x________________ 256 values</summary>
        public uint Middle { get { return (Value >> 16) & 0xFFu; } }
        public NaviId SetMiddle(uint value) { return new NaviId(Upper, value, Lower); }
        /// <summary>0x________________ 65536 values</summary>
        public uint Lower { get { return (Value) & 0xFFFFu; } }
        public NaviId SetLower(uint value) { return new NaviId(Upper, Middle, value); }
    }
}
