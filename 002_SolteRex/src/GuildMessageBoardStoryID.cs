/*
 * Wraps one unsigned 64-bit number in an immutable reference type with value-based ordering,
 * hashing and equality, and lets that number be compared directly with plain ulong values. It has
 * no sub-parts: ToString prints the bare decimal number.
 */
using System;

namespace SolteRex
{
    public sealed class GuildMessageBoardStoryID : ICloneable, IComparable<GuildMessageBoardStoryID>, IEquatable<GuildMessageBoardStoryID>, IEquatable<ulong>
    {
        public ulong Value { get; private set; }

        public GuildMessageBoardStoryID() { Value = 0u; }
        public GuildMessageBoardStoryID(ulong x) { Value = x; }

        public object Clone() { return new GuildMessageBoardStoryID(Value); }
        public override string ToString() { return string.Format("{0}", Value); }

        public int CompareTo(GuildMessageBoardStoryID o)
        {
            if (object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
        public static bool operator <=(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return object.ReferenceEquals(x, null) ? true : x.CompareTo(y) <= 0; }
        public static bool operator >(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0; }
        /// <summary>
        /// A null right side always gives true, so x &gt;= null holds even when x is null. Null
        /// &gt;= a non-null id gives false, because that id's CompareTo returns 1.
        /// </summary>
        public static bool operator >=(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return object.ReferenceEquals(y, null) ? true : y.CompareTo(x) <= 0; }

        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object o) { return Equals(o as GuildMessageBoardStoryID); }
        public bool Equals(GuildMessageBoardStoryID o) { return !object.ReferenceEquals(o, null) && Value.Equals(o.Value); }
        /// <summary>
        /// Two nulls compare equal through the reference check; one null and one instance never do,
        /// and two non-null instances match when their numbers match.
        /// </summary>
        public static bool operator ==(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value); }
        public static bool operator !=(GuildMessageBoardStoryID x, GuildMessageBoardStoryID y) { return !(x == y); }
        public bool Equals(ulong x) { return Value.Equals(x); }
        /// <summary>
        /// A null id never equals any ulong, zero included, so null != 0UL is true; the
        /// reversed-order overload below keeps the same rule.
        /// </summary>
        public static bool operator ==(GuildMessageBoardStoryID x, ulong y) { return !object.ReferenceEquals(x, null) && x.Value == y; }
        public static bool operator !=(GuildMessageBoardStoryID x, ulong y) { return !(x == y); }
        public static bool operator ==(ulong x, GuildMessageBoardStoryID y) { return !object.ReferenceEquals(y, null) && x == y.Value; }
        public static bool operator !=(ulong x, GuildMessageBoardStoryID y) { return !(x == y); }
        public static explicit operator GuildMessageBoardStoryID(ulong x) { return new GuildMessageBoardStoryID(x); }
        /// <summary>
        /// Reads Value from the argument, so converting a null id throws NullReferenceException
        /// rather than yielding zero.
        /// </summary>
        public static explicit operator ulong(GuildMessageBoardStoryID x) { return x.Value; }
    }
}
