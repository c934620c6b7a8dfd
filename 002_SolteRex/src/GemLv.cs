/*
 * Wraps a single byte as an immutable level that can be ordered and tested for equality against
 * other instances and against raw bytes. Ordering and hashing use Value alone, ToString prints it
 * as a plain decimal number, and explicit casts convert to and from Byte. There is no parsing or
 * field packing; the whole byte is the value. In the mixed operators, a null instance ranks below
 * every byte.
 */
using System;

namespace SolteRex
{
    public sealed class GemLv
        : ICloneable
        , IComparable<GemLv>
        , IComparable<byte>
        , IEquatable<GemLv>
        , IEquatable<byte>
    {
        /// <summary>
        /// Only the constructors set this, so a level never changes after it is created.
        /// </summary>
        public Byte Value { get; private set; }

        public GemLv() { Value = 0; }
        /// <summary>
        /// Every byte from 0 to 255 is a valid level; nothing is range-checked.
        /// </summary>
        public GemLv(Byte x) { Value = x; }

        public Object Clone() { return new GemLv(Value); }
        /// <summary>
        /// Prints plain decimal with no padding, so level 7 prints as 7.
        /// </summary>
        public override String ToString() { return Value.ToString(); }

        /// <summary>
        /// A null argument ranks below this instance, which matches the null handling in the
        /// operators below.
        /// </summary>
        public int CompareTo(GemLv o)
        {
            if (ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(GemLv x, GemLv y)
        {
            if (!ReferenceEquals(x, null)) return x.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null); // null < null == 0 == false
        }
        public static bool operator <=(GemLv x, GemLv y)
        {
            return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0);
        }
        /// <summary>
        /// Compared from y's side so that a null x is not dereferenced; a null y makes the result
        /// true only for a non-null x.
        /// </summary>
        public static bool operator >(GemLv x, GemLv y)
        {
            if (!ReferenceEquals(y, null)) return y.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null); // null > null == 0 == false
        }
        public static bool operator >=(GemLv x, GemLv y)
        {
            return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0);
        }

        public int CompareTo(byte o)
        {
            return Value.CompareTo(o);
        }

        /// <summary>
        /// Against a raw byte, a null level ranks below everything: null &lt; b and null &lt;= b
        /// are true, and null &gt; b and null &gt;= b are false, because a boxed byte is never
        /// null.
        /// </summary>
        public static bool operator <(GemLv x, byte y)
        {
            if (!ReferenceEquals(x, null)) return x.Value.CompareTo(y) < 0;
            else return !ReferenceEquals(y, null);
        }
        public static bool operator <=(GemLv x, byte y)
        {
            return ReferenceEquals(x, null) || (x.Value.CompareTo(y) <= 0);
        }
        public static bool operator >(GemLv x, byte y)
        {
            return !ReferenceEquals(x, null) && (y.CompareTo(x.Value) < 0);
        }
        public static bool operator >=(GemLv x, byte y)
        {
            if (!ReferenceEquals(x, null)) return y.CompareTo(x.Value) <= 0;
            else return ReferenceEquals(y, null);
        }

        /// <summary>
        /// With the byte on the left, the results mirror the group above: b &lt; null and b &lt;=
        /// null are false, and b &gt; null and b &gt;= null are true.
        /// </summary>
        public static bool operator <(byte x, GemLv y)
        {
            return !ReferenceEquals(y, null) && (x.CompareTo(y.Value) < 0);
        }
        public static bool operator <=(byte x, GemLv y)
        {
            if (!ReferenceEquals(y, null)) return x.CompareTo(y.Value) <= 0;
            else return ReferenceEquals(x, null);
        }
        public static bool operator >(byte x, GemLv y)
        {
            if (!ReferenceEquals(y, null)) return y.Value.CompareTo(x) < 0;
            else return !ReferenceEquals(x, null);
        }
        public static bool operator >=(byte x, GemLv y)
        {
            return ReferenceEquals(y, null) || (y.Value.CompareTo(x) <= 0);
        }

        public override Int32 GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// A boxed byte fails the as cast and returns false; use Equals(Byte) to compare with a raw
        /// value.
        /// </summary>
        public override Boolean Equals(Object o) { return this.Equals(o as GemLv); }
        public Boolean Equals(GemLv o)
        {
            if (ReferenceEquals(o, null)) return false;
            else return Value.Equals(o.Value);
        }

        /// <summary>
        /// Two nulls are equal; a null against an instance is not.
        /// </summary>
        public static bool operator ==(GemLv x, GemLv y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        public static bool operator !=(GemLv x, GemLv y)
        {
            return !(x == y);
        }

        public Boolean Equals(Byte x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null level never equals a byte, so != returns true for it.
        /// </summary>
        public static bool operator ==(GemLv x, Byte y)
        {
            return !ReferenceEquals(x, null) && (x.Value == y);
        }
        public static bool operator !=(GemLv x, Byte y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Same rule with the byte on the left: a null level is never equal.
        /// </summary>
        public static bool operator ==(Byte x, GemLv y)
        {
            return !ReferenceEquals(y, null) && (x == y.Value);
        }
        public static bool operator !=(Byte x, GemLv y)
        {
            return !(x == y);
        }

        public static explicit operator GemLv(Byte x) { return new GemLv(x); }
        /// <summary>
        /// A null argument throws NullReferenceException when Value is read.
        /// </summary>
        public static explicit operator Byte(GemLv x) { return x.Value; }
    }
}
