/*
 * Wraps a uint as an immutable prize identifier that is ordered, equated and hashed by its Value.
 * ToString prints the plain decimal number. The comparison operators treat null as the smallest
 * value, consistent with CompareTo.
 */
using System;

namespace SolteRex
{
    #region class PrizeId
    /// <summary>
    /// 賞品のID
    /// </summary>
    public sealed class PrizeId : ICloneable, IComparable<PrizeId>, IEquatable<PrizeId>
    {
        /// <summary>
        /// Only the constructors set this, so an instance never changes after creation.
        /// </summary>
        public uint Value { get; private set; }

        public PrizeId() { Value = 0; }

        public PrizeId(uint x) { Value = x; }

        public object Clone() { return new PrizeId(Value); }

        public override string ToString() { return Value.ToString(); }

        /// <summary>
        /// Returns 1 for a null argument, so every instance sorts above null.
        /// </summary>
        public int CompareTo(PrizeId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// In all four comparison operators null is less than any instance, and two nulls are not
        /// less than each other.
        /// </summary>
        public static bool operator <(PrizeId x, PrizeId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(PrizeId x, PrizeId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(PrizeId x, PrizeId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(PrizeId x, PrizeId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashes Value to match Equals, so equal ids can be used as dictionary keys.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as PrizeId); }

        public bool Equals(PrizeId o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator ==(PrizeId x, PrizeId y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(PrizeId x, PrizeId y) { return !(x == y); }

        public static explicit operator PrizeId(uint x) { return new PrizeId(x); }

        /// <summary>
        /// Converting a null id throws NullReferenceException because Value is read directly.
        /// </summary>
        public static explicit operator uint(PrizeId x) { return x.Value; }
    }
    #endregion
}
