/*
 * Wraps a uint as an immutable rank value with ordering, equality, hashing, addition and
 * subtraction. Every operator returns a new instance. Comparisons treat null as the smallest
 * value, in line with CompareTo, while equality and hashing use Value alone.
 */
using System;

namespace SolteRex
{
    #region class PvPContestPointRank
    /// <summary>
    /// PvP順位
    /// </summary>
    public sealed class PvPContestPointRank : ICloneable, IComparable<PvPContestPointRank>, IEquatable<PvPContestPointRank>
    {
        /// <summary>
        /// Only the constructors set this; + and - create new instances instead.
        /// </summary>
        public uint Value { get; private set; }

        public PvPContestPointRank() { Value = 0; }

        public PvPContestPointRank(uint x) { Value = x; }

        public object Clone() { return new PvPContestPointRank(Value); }

        public override string ToString() { return Value.ToString(); }

        /// <summary>
        /// A null argument gives 1, placing every instance above null.
        /// </summary>
        public int CompareTo(PvPContestPointRank o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// Null counts as the smallest value in all four comparison operators, and two nulls are
        /// not less than each other.
        /// </summary>
        public static bool operator <(PvPContestPointRank x, PvPContestPointRank y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(PvPContestPointRank x, PvPContestPointRank y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(PvPContestPointRank x, PvPContestPointRank y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(PvPContestPointRank x, PvPContestPointRank y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashes Value to match Equals.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as PvPContestPointRank); }

        public bool Equals(PvPContestPointRank o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator ==(PvPContestPointRank x, PvPContestPointRank y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(PvPContestPointRank x, PvPContestPointRank y) { return !(x == y); }

        /// <summary>
        /// Both operands are dereferenced, so a null operand throws NullReferenceException; rank 3
        /// plus rank 2 gives rank 5.
        /// </summary>
        public static PvPContestPointRank operator +(PvPContestPointRank x, PvPContestPointRank y) { return new PvPContestPointRank(x.Value + y.Value); }

        /// <summary>
        /// Subtracts the raw uint values, so rank 5 minus rank 2 gives rank 3. This class adds no
        /// range check on the result.
        /// </summary>
        public static PvPContestPointRank operator -(PvPContestPointRank x, PvPContestPointRank y) { return new PvPContestPointRank(x.Value - y.Value); }

        public static explicit operator PvPContestPointRank(uint x) { return new PvPContestPointRank(x); }

        public static explicit operator uint(PvPContestPointRank x) { return x.Value; }
    }
    #endregion
}
