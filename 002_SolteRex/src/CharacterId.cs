/*
 * Wraps a string as a character identifier with value semantics. Equality and hashing go through
 * Value, ordering goes through String.CompareTo, and a null instance sorts below every non-null
 * one. Ordering is culture-sensitive, while Equals and == compare characters ordinally, so a zero
 * from CompareTo does not by itself mean the two are equal. The second partial block compares
 * directly against plain strings.
 */
using System;

namespace SolteRex
{
    public sealed partial class CharacterID : ICloneable, IComparable<CharacterID>, IEquatable<CharacterID>
    {
        public string Value { get; private set; }

        public CharacterID()
        {
            Value = null;
        }

        public CharacterID(string x)
        {
            // The string is stored as given, with no format or null check.
            Value = x;
        }

        public object Clone()
        {
            return new CharacterID(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(CharacterID o)
        {
            if (ReferenceEquals(o, null)) {
                return 1;
            }
            // String.CompareTo orders by the current culture, so the same two IDs can sort
            // differently under different culture settings.
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(CharacterID x, CharacterID y)
        {
            // As with the other operators, null is the lowest value: null < null is false, and
            // null < any instance is true.
            if (ReferenceEquals(x, null)) {
                return !ReferenceEquals(y, null);
            } else {
                return x.CompareTo(y) < 0;
            }
        }

        public static bool operator <=(CharacterID x, CharacterID y)
        {
            if (ReferenceEquals(x, null)) {
                return true;
            } else {
                return x.CompareTo(y) <= 0;
            }
        }

        public static bool operator >(CharacterID x, CharacterID y)
        {
            // The comparison is reversed onto y, which is known to be non-null here; x > null
            // holds for any non-null x.
            if (ReferenceEquals(y, null)) {
                return !ReferenceEquals(x, null);
            } else {
                return y.CompareTo(x) < 0;
            }
        }

        public static bool operator >=(CharacterID x, CharacterID y)
        {
            if (ReferenceEquals(y, null)) {
                return true;
            } else {
                return y.CompareTo(x) <= 0;
            }
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            // The as cast maps objects of any other type, plain strings included, to null, which
            // compares unequal.
            return Equals(o as CharacterID);
        }

        public bool Equals(CharacterID o)
        {
            if (ReferenceEquals(o, null)) {
                return false;
            }
            return Value.Equals(o.Value);
        }

        public static bool operator ==(CharacterID x, CharacterID y)
        {
            if (ReferenceEquals(x, y)) {
                return true;
            } else if (ReferenceEquals(x, null)) {
                return false;
            } else if (ReferenceEquals(y, null)) {
                return false;
            }
            // string == is ordinal and case-sensitive, and it treats two null Values as equal.
            return x.Value == y.Value;
        }

        public static bool operator !=(CharacterID x, CharacterID y)
        {
            return !(x == y);
        }

        public static explicit operator CharacterID(string x)
        {
            return new CharacterID(x);
        }

        /// <summary>
        /// x.Value is read directly, so x must not be null.
        /// </summary>
        public static explicit operator String(CharacterID x)
        {
            return x.Value;
        }
    }

    public sealed partial class CharacterID : IEquatable<string>
    {
        public bool Equals(string x)
        {
            // String.Equals returns false when x is null.
            return Value.Equals(x);
        }

        public static bool operator ==(CharacterID x, string y)
        {
            if (ReferenceEquals(x, null)) {
                return false;
            }
            // Because string == is used, an ID whose Value is null equals a null string.
            return x.Value == y;
        }

        public static bool operator !=(CharacterID x, string y)
        {
            return !(x == y);
        }

        /// <summary>
        /// This mirrors the operator above with the string on the left. A null CharacterID equals
        /// no string, even a null one.
        /// </summary>
        public static bool operator ==(string x, CharacterID y)
        {
            if (ReferenceEquals(y, null)) {
                return false;
            }
            return x == y.Value;
        }

        public static bool operator !=(string x, CharacterID y)
        {
            return !(x == y);
        }
    }
}
