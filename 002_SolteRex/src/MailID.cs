/*
 * Wraps a uint as an immutable mail identifier that supports equality, hashing, cloning and
 * explicit conversion to and from uint. Unlike the other ids, it defines no ordering.
 */
using System;

namespace SolteRex
{
    #region class MailID
    /// <summary>
    /// メールID
    /// </summary>
    public sealed class MailID : ICloneable, IEquatable<MailID>
    {
        public uint Value { get; private set; }

        public MailID() { Value = 0; }

        public MailID(uint x) { Value = x; }

        public object Clone() { return new MailID(Value); }

        public override string ToString() { return Value.ToString(); }

        public override int GetHashCode() { return Value.GetHashCode(); }

        /// <summary>
        /// The as-cast makes null, or an object of another type, compare unequal.
        /// </summary>
        public override bool Equals(object o) { return Equals(o as MailID); }

        public bool Equals(MailID o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        /// <summary>
        /// Two nulls are equal, and a null and an instance are not.
        /// </summary>
        public static bool operator ==(MailID x, MailID y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(MailID x, MailID y) { return !(x == y); }

        public static explicit operator MailID(uint x) { return new MailID(x); }

        public static explicit operator uint(MailID x) { return x.Value; }
    }
    #endregion
}
