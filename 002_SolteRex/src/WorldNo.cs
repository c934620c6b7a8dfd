/*
 * Wraps a 32-bit unsigned world number in a reference type of its own so that it is not confused
 * with other numeric IDs. Equality, hashing and ordering all depend on Value alone. Null ranks
 * below every instance and equals only null. The second partial block adds direct comparison with
 * a uint on either side of == and !=.
 */
using System;

namespace SolteRex
{
    public sealed partial class WorldNo : ICloneable, IComparable<WorldNo>, IEquatable<WorldNo>
    {
        public uint Value { get; private set; }

        public WorldNo()
        {
            Value = 0;
        }

        public WorldNo(uint x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new WorldNo(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Returns 1 for a null argument; for example, WorldNo(2) against WorldNo(3) gives a
        /// negative result.
        /// </summary>
        public int CompareTo(WorldNo o)
        {
            if (ReferenceEquals(o, null)) {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// null &lt; y is true only when y is an instance, so null &lt; null is false.
        /// </summary>
        public static bool operator <(WorldNo x, WorldNo y)
        {
            if (ReferenceEquals(x, null)) {
                return !ReferenceEquals(y, null);
            } else {
                return x.CompareTo(y) < 0;
            }
        }

        /// <summary>
        /// A null left operand satisfies &lt;= whatever the right side is.
        /// </summary>
        public static bool operator <=(WorldNo x, WorldNo y)
        {
            if (ReferenceEquals(x, null)) {
                return true;
            } else {
                return x.CompareTo(y) <= 0;
            }
        }

        /// <summary>
        /// The call is made on y because y is already known to be non-null.
        /// </summary>
        public static bool operator >(WorldNo x, WorldNo y)
        {
            if (ReferenceEquals(y, null)) {
                return !ReferenceEquals(x, null);
            } else {
                return y.CompareTo(x) < 0;
            }
        }

        /// <summary>
        /// Every operand, null included, is &gt;= null.
        /// </summary>
        public static bool operator >=(WorldNo x, WorldNo y)
        {
            if (ReferenceEquals(y, null)) {
                return true;
            } else {
                return y.CompareTo(x) <= 0;
            }
        }

        /// <summary>
        /// Values that are equal produce equal hashes, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            // Non-WorldNo objects, a boxed uint among them, become null under as and compare
            // unequal.
            return Equals(o as WorldNo);
        }

        public bool Equals(WorldNo o)
        {
            if (ReferenceEquals(o, null)) {
                return false;
            }
            return Value.Equals(o.Value);
        }

        public static bool operator ==(WorldNo x, WorldNo y)
        {
            // This catches both-null and same-instance before either Value is read.
            if (ReferenceEquals(x, y)) {
                return true;
            } else if (ReferenceEquals(x, null)) {
                return false;
            } else if (ReferenceEquals(y, null)) {
                return false;
            }
            return x.Value == y.Value;
        }

        public static bool operator !=(WorldNo x, WorldNo y)
        {
            return !(x == y);
        }

        public static explicit operator WorldNo(uint x)
        {
            return new WorldNo(x);
        }

        /// <summary>
        /// A null x throws NullReferenceException, because x.Value is read.
        /// </summary>
        public static explicit operator uint(WorldNo x)
        {
            return x.Value;
        }
    }

    public sealed partial class WorldNo : IEquatable<uint>
    {
        public bool Equals(uint x)
        {
            return Value.Equals(x);
        }

        public static bool operator ==(WorldNo x, uint y)
        {
            // A null WorldNo matches no uint, not even 0.
            if (ReferenceEquals(x, null)) {
                return false;
            }
            return x.Value == y;
        }

        public static bool operator !=(WorldNo x, uint y)
        {
            return !(x == y);
        }

        public static bool operator ==(uint x, WorldNo y)
        {
            if (ReferenceEquals(y, null)) {
                return false;
            }
            return x == y.Value;
        }

        public static bool operator !=(uint x, WorldNo y)
        {
            return !(x == y);
        }
    }
}
