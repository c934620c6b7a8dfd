/*
 * Wraps an invitation code string with value semantics. Equals, == and hashing compare Value
 * ordinally, while ordering uses the culture-sensitive String.CompareTo, and null instances sort
 * ahead of all others. The second partial block compares codes with plain strings in either
 * operand order.
 */
using System;

namespace SolteRex
{
    public sealed partial class InvitationCode : ICloneable, IComparable<InvitationCode>, IEquatable<InvitationCode>
    {
        public string Value { get; private set; }

        public InvitationCode()
        {
            Value = null;
        }

        public InvitationCode(string x)
        {
            // The code is kept exactly as passed, with no trimming, case folding or null check.
            Value = x;
        }

        public object Clone()
        {
            return new InvitationCode(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(InvitationCode o)
        {
            if (ReferenceEquals(o, null)) {
                return 1;
            }
            // Culture-sensitive ordering means that two codes can sort one way under one culture
            // setting and another way under a different one.
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(InvitationCode x, InvitationCode y)
        {
            // Null is the lowest value, so null < y is true exactly when y is non-null.
            if (ReferenceEquals(x, null)) {
                return !ReferenceEquals(y, null);
            } else {
                return x.CompareTo(y) < 0;
            }
        }

        public static bool operator <=(InvitationCode x, InvitationCode y)
        {
            if (ReferenceEquals(x, null)) {
                return true;
            } else {
                return x.CompareTo(y) <= 0;
            }
        }

        public static bool operator >(InvitationCode x, InvitationCode y)
        {
            // When y is null, x > null is true for any non-null x; otherwise y.CompareTo(x)
            // decides.
            if (ReferenceEquals(y, null)) {
                return !ReferenceEquals(x, null);
            } else {
                return y.CompareTo(x) < 0;
            }
        }

        public static bool operator >=(InvitationCode x, InvitationCode y)
        {
            // Every operand, null included, is >= null.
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
            return Equals(o as InvitationCode);
        }

        public bool Equals(InvitationCode o)
        {
            if (ReferenceEquals(o, null)) {
                return false;
            }
            // String.Equals is ordinal and case-sensitive, so codes differing only in letter case
            // are different codes.
            return Value.Equals(o.Value);
        }

        public static bool operator ==(InvitationCode x, InvitationCode y)
        {
            // The reference test makes null == null true without touching Value.
            if (ReferenceEquals(x, y)) {
                return true;
            } else if (ReferenceEquals(x, null)) {
                return false;
            } else if (ReferenceEquals(y, null)) {
                return false;
            }
            return x.Value == y.Value;
        }

        public static bool operator !=(InvitationCode x, InvitationCode y)
        {
            return !(x == y);
        }

        public static explicit operator InvitationCode(string x)
        {
            return new InvitationCode(x);
        }

        public static explicit operator String(InvitationCode x)
        {
            // x.Value is read, so x must not be null.
            return x.Value;
        }
    }

    public sealed partial class InvitationCode : IEquatable<string>
    {
        public bool Equals(string x)
        {
            // Returns false for a null x, because String.Equals does.
            return Value.Equals(x);
        }

        public static bool operator ==(InvitationCode x, string y)
        {
            if (ReferenceEquals(x, null)) {
                return false;
            }
            // Uses string ==, so a code whose Value is null equals a null string.
            return x.Value == y;
        }

        public static bool operator !=(InvitationCode x, string y)
        {
            return !(x == y);
        }

        public static bool operator ==(string x, InvitationCode y)
        {
            if (ReferenceEquals(y, null)) {
                return false;
            }
            // A null InvitationCode on the right equals no string, not even null.
            return x == y.Value;
        }

        public static bool operator !=(string x, InvitationCode y)
        {
            return !(x == y);
        }
    }
}
