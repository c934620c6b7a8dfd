/*
 * Holds a character's ulong number in a reference type of its own. Because only explicit casts
 * from ulong exist, it cannot be mixed up with another ID type that wraps the same kind of number.
 * Equality, hashing and ordering delegate to Value. Null sorts lowest and equals only null, and
 * the second partial block compares against a bare ulong.
 */
using System;

namespace SolteRex
{
    public sealed partial class CharacterUID : ICloneable, IComparable<CharacterUID>, IEquatable<CharacterUID>
    {
        public ulong Value { get; private set; }

        public CharacterUID()
        {
            Value = 0;
        }

        public CharacterUID(ulong x)
        {
            Value = x;
        }

        public object Clone()
        {
            // The copy is a new object: it is == and Equals to this one, but not ReferenceEquals.
            return new CharacterUID(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// For example, CharacterUID(7).CompareTo(null) is 1, and CompareTo(new CharacterUID(7)) is
        /// 0.
        /// </summary>
        public int CompareTo(CharacterUID o)
        {
            if (ReferenceEquals(o, null)) {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(CharacterUID x, CharacterUID y)
        {
            if (ReferenceEquals(x, null)) {
                return !ReferenceEquals(y, null);
            } else {
                return x.CompareTo(y) < 0;
            }
        }

        /// <summary>
        /// A null x counts as &lt;= every operand, since null is the lowest value.
        /// </summary>
        public static bool operator <=(CharacterUID x, CharacterUID y)
        {
            if (ReferenceEquals(x, null)) {
                return true;
            } else {
                return x.CompareTo(y) <= 0;
            }
        }

        /// <summary>
        /// y is used as the receiver because it has just been checked for null.
        /// </summary>
        public static bool operator >(CharacterUID x, CharacterUID y)
        {
            if (ReferenceEquals(y, null)) {
                return !ReferenceEquals(x, null);
            } else {
                return y.CompareTo(x) < 0;
            }
        }

        /// <summary>
        /// Every operand is &gt;= null; otherwise the comparison is reversed onto y.
        /// </summary>
        public static bool operator >=(CharacterUID x, CharacterUID y)
        {
            if (ReferenceEquals(y, null)) {
                return true;
            } else {
                return y.CompareTo(x) <= 0;
            }
        }

        /// <summary>
        /// Equal Values give equal hashes, which keeps dictionary and set lookups consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as CharacterUID);
        }

        public bool Equals(CharacterUID o)
        {
            if (ReferenceEquals(o, null)) {
                return false;
            }
            return Value.Equals(o.Value);
        }

        public static bool operator ==(CharacterUID x, CharacterUID y)
        {
            // Same-instance and both-null cases return true before either side is dereferenced.
            if (ReferenceEquals(x, y)) {
                return true;
            } else if (ReferenceEquals(x, null)) {
                return false;
            } else if (ReferenceEquals(y, null)) {
                return false;
            }
            return x.Value == y.Value;
        }

        public static bool operator !=(CharacterUID x, CharacterUID y)
        {
            return !(x == y);
        }

        public static explicit operator CharacterUID(ulong x)
        {
            return new CharacterUID(x);
        }

        /// <summary>
        /// A null x throws NullReferenceException, because x.Value is read.
        /// </summary>
        public static explicit operator ulong(CharacterUID x)
        {
            return x.Value;
        }
    }

    public sealed partial class CharacterUID : IEquatable<ulong>
    {
        public bool Equals(ulong x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null CharacterUID equals no number, 0 included.
        /// </summary>
        public static bool operator ==(CharacterUID x, ulong y)
        {
            if (ReferenceEquals(x, null)) {
                return false;
            }
            return x.Value == y;
        }

        public static bool operator !=(CharacterUID x, ulong y)
        {
            return !(x == y);
        }

        public static bool operator ==(ulong x, CharacterUID y)
        {
            if (ReferenceEquals(y, null)) {
                return false;
            }
            return x == y.Value;
        }

        public static bool operator !=(ulong x, CharacterUID y)
        {
            return !(x == y);
        }
    }
}
