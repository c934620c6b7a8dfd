/*
 * Wraps one unsigned 32-bit number in an immutable reference type that orders, compares and hashes
 * by that number alone. Value is set only in the constructors, so Clone and the uint conversion
 * are the ways to copy the number or get it back.
 */
using System;

namespace SolteRex
{
    public sealed class BattlePower : ICloneable, IComparable<BattlePower>, IEquatable<BattlePower>
    {
        public uint Value { get; private set; }

        public BattlePower() { Value = 0u; }
        public BattlePower(uint x) { Value = x; }

        public object Clone() { return new BattlePower(Value); }
        public override string ToString() { return string.Format("{0}", Value); }

        public int CompareTo(BattlePower o)
        {
            // A null argument counts as smaller, so any instance sorts after null, and the
            // relational operators below follow the same rule.
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(BattlePower x, BattlePower y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        /// <summary>
        /// A null left side is less than or equal to everything, null included. A null right side
        /// with a non-null left side gives false, because CompareTo returns 1.
        /// </summary>
        public static bool operator <=(BattlePower x, BattlePower y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(BattlePower x, BattlePower y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        public static bool operator >=(BattlePower x, BattlePower y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as BattlePower); }
        public bool Equals(BattlePower o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        public static bool operator ==(BattlePower x, BattlePower y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(BattlePower x, BattlePower y) { return !(x == y); }
        public static explicit operator BattlePower(uint x) { return new BattlePower(x); }
        public static explicit operator uint(BattlePower x) { return x.Value; }
    }
}
