/*
 * Wraps a 64-bit number as an immutable identifier with value equality and hashing, but with no
 * ordering, no field packing and no parsing.
 */
using System;

namespace SolteRex
{
    public sealed class SocketUID
        : ICloneable
        , IEquatable<SocketUID>
    {
        public UInt64 Value { get; private set; }

        public SocketUID() { Value = 0; }
        public SocketUID(UInt64 x) { Value = x; }

        public Object Clone() { return new SocketUID(Value); }
        /// <summary>
        /// Prints the plain decimal number, without the grouped form the 32-bit identifiers use.
        /// </summary>
        public override String ToString() { return Value.ToString(); }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// Anything that is not a SocketUID, including a boxed UInt64, fails the as cast and
        /// compares unequal.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as SocketUID); }
        public Boolean Equals(SocketUID o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        public static bool operator ==(SocketUID x, SocketUID y)
        {
            // Two nulls compare equal; a null against an instance does not.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(SocketUID x, SocketUID y)
        {
            return !(x == y);
        }

        public static explicit operator SocketUID(UInt64 x) { return new SocketUID(x); }
        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public static explicit operator UInt64(SocketUID x) { return x.Value; }
    }
}
