/*
 * Wraps an unsigned 64-bit count as an immutable value with ordering, equality, hashing and
 * arithmetic. Every operator builds a new instance instead of changing an operand. Comparisons
 * treat null as the smallest value, matching CompareTo, and equality and hashing both use Value.
 */
using System;

namespace SolteRex
{
    #region class GuildRankingPoints
    /// <summary>
    /// 血盟順位ポイント
    /// </summary>
    public sealed class GuildRankingPoints : ICloneable, IComparable<GuildRankingPoints>, IEquatable<GuildRankingPoints>
    {
        /// <summary>
        /// Only the constructors set this, so the arithmetic operators create new instances.
        /// </summary>
        public ulong Value { get; private set; }

        public GuildRankingPoints() { Value = 0; }

        public GuildRankingPoints(ulong x) { Value = x; }

        public object Clone() { return new GuildRankingPoints(Value); }

        public override string ToString() { return Value.ToString(); }

        /// <summary>
        /// A null argument returns 1, which places every instance above null.
        /// </summary>
        public int CompareTo(GuildRankingPoints o)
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
        public static bool operator <(GuildRankingPoints x, GuildRankingPoints y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <=(GuildRankingPoints x, GuildRankingPoints y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(GuildRankingPoints x, GuildRankingPoints y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >=(GuildRankingPoints x, GuildRankingPoints y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashes Value to match Equals, so equal points hash alike.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as GuildRankingPoints); }

        public bool Equals(GuildRankingPoints o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator ==(GuildRankingPoints x, GuildRankingPoints y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(GuildRankingPoints x, GuildRankingPoints y) { return !(x == y); }

        /// <summary>
        /// Both operands are dereferenced, so a null operand throws NullReferenceException. This
        /// class adds no range check on the ulong result.
        /// </summary>
        public static GuildRankingPoints operator +(GuildRankingPoints x, GuildRankingPoints y) { return new GuildRankingPoints(x.Value + y.Value); }

        public static GuildRankingPoints operator +(GuildRankingPoints x, ulong y) { return new GuildRankingPoints(x.Value + y); }

        public static GuildRankingPoints operator +(ulong x, GuildRankingPoints y) { return new GuildRankingPoints(x + y.Value); }

        /// <summary>
        /// Subtracts the raw values, so 5 - 3 gives points of 2.
        /// </summary>
        public static GuildRankingPoints operator -(GuildRankingPoints x, GuildRankingPoints y) { return new GuildRankingPoints(x.Value - y.Value); }

        public static GuildRankingPoints operator -(GuildRankingPoints x, ulong y) { return new GuildRankingPoints(x.Value - y); }

        public static GuildRankingPoints operator -(ulong x, GuildRankingPoints y) { return new GuildRankingPoints(x - y.Value); }

        public static explicit operator GuildRankingPoints(ulong x) { return new GuildRankingPoints(x); }

        /// <summary>
        /// Reads Value directly, so converting null throws NullReferenceException.
        /// </summary>
        public static explicit operator ulong(GuildRankingPoints x) { return x.Value; }
    }
    #endregion
}
