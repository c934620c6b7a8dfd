/*
 * Wraps a string as its own slot type, so slot names are compared by their text rather than by
 * reference, with explicit casts to and from string.
 */
#pragma warning disable 1591
using System;
namespace SolteRex
{
    public sealed class SlotType : ICloneable, IEquatable<SlotType>
    {
        public string Value { get; private set; }

        public SlotType() { Value = null; }
        public SlotType(string x) { Value = x; }

        /// <summary>
        /// The copy holds the same string, which cannot change.
        /// </summary>
        public object Clone() { return new SlotType(Value); }
        public override string ToString() { return Value.ToString(); }
        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as SlotType); }
        public bool Equals(SlotType o)
        {
            // A null argument gives false; otherwise the two strings are compared.
            return !Object.ReferenceEquals(o, null) && Value.Equals(o.Value);
        }
        public static bool operator==(SlotType x, SlotType y)
        {
            // Two null references compare equal here, and string == on Value also makes two
            // instances whose Value is null equal.
            return Object.ReferenceEquals(x, y) ||
                (!Object.ReferenceEquals(x, null) && !Object.ReferenceEquals(y, null) && x.Value == y.Value);
        }
        public static bool operator!=(SlotType x, SlotType y)
        {
            return !(x == y);
        }
        public static explicit operator SlotType(string x) { return new SlotType(x); }
        public static explicit operator string(SlotType x) { return x.Value; }
    }
}
