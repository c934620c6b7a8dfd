/*
 * Defines two sealed classes that each wrap one string Value and give it value semantics:
 * equality, hashing, ordering, cloning and explicit conversion all defer to that string. The two
 * bodies are identical, but the types are distinct. A signature and an order have no operators
 * between them, though each can be compared directly with a plain string. Null is handled at two
 * levels, a null wrapper reference and a wrapper whose Value is null, and the operators treat
 * these differently.
 */
namespace SolteRex {

    public sealed class PuClGooglePlaySignature
        : System.ICloneable
        , System.IComparable<PuClGooglePlaySignature>
        , System.IEquatable<PuClGooglePlaySignature>
        , System.IEquatable<string> {

        /// <summary>
        /// Only the constructors assign this, so an instance never changes after construction;
        /// hashing and equality rely on that.
        /// </summary>
        public string Value { get; private set; }

        public PuClGooglePlaySignature() {
            Value = null;
        }
        public PuClGooglePlaySignature(string x) {
            Value = x;
        }

        public object Clone() {
            // The copy shares the same string reference, which is enough because strings are
            // immutable; the clone equals the original under every equality member here.
            return new PuClGooglePlaySignature(Value);
        }
        public override string ToString() {
            return Value.ToString();
        }
        public int CompareTo(PuClGooglePlaySignature o) {
            // Any instance sorts after a null reference, matching the null rules of the relational
            // operators below.
            if (object.ReferenceEquals(o, null)) {
                return 1;
            }
            // Delegates to string.CompareTo, so a non-null Value sorts after a null o.Value.
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            // A null left side is less than any non-null right side but not less than null: null <
            // null is false, while null < new PuClGooglePlaySignature("a") is true.
            return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0;
        }
        public static bool operator <=(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            // A null left side is less than or equal to everything, null included.
            return object.ReferenceEquals(x, null) || x.CompareTo(y) <= 0;
        }
        public static bool operator >(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            // Swaps the operands and calls CompareTo on y, so with null on the right the result is
            // true exactly when x is non-null.
            return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0;
        }
        public static bool operator >=(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            // Null on the right gives true whatever x is, mirroring the <= rule.
            return object.ReferenceEquals(y, null) || y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            // A null Value hashes to 0, consistent with Equals treating two null Values as equal.
            return Value == null ? 0 : Value.GetHashCode();
        }
        public override bool Equals(object o) {
            // An object of another type, a plain string included, becomes null through the as cast
            // and so compares unequal.
            return Equals(o as PuClGooglePlaySignature);
        }
        public bool Equals(PuClGooglePlaySignature o) {
            // Two instances that both hold a null Value are equal, since string.Equals(null, null)
            // is true.
            return !object.ReferenceEquals(o, null) && string.Equals(Value, o.Value);
        }
        public static bool operator ==(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            // Reference identity covers the case where both are null; otherwise both must be
            // non-null and their Values equal by ordinal string comparison.
            return object.ReferenceEquals(x, y) || !object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value;
        }
        public static bool operator !=(PuClGooglePlaySignature x, PuClGooglePlaySignature y) {
            return !(x == y);
        }
        public bool Equals(string x) {
            return string.Equals(Value, x);
        }
        public static bool operator ==(PuClGooglePlaySignature x, string y) {
            // A null wrapper never equals any string, not even a null one, but a wrapper whose
            // Value is null does equal a null string.
            return !object.ReferenceEquals(x, null) && x.Value == y;
        }
        public static bool operator !=(PuClGooglePlaySignature x, string y) {
            // Exact negation of the == overload above, so a null wrapper is unequal to every
            // string.
            return object.ReferenceEquals(x, null) || x.Value != y;
        }
        public static bool operator ==(string x, PuClGooglePlaySignature y) {
            // Same rule with the operands reversed.
            return !object.ReferenceEquals(y, null) && x == y.Value;
        }
        public static bool operator !=(string x, PuClGooglePlaySignature y) {
            return object.ReferenceEquals(y, null) || x != y.Value;
        }
        public static explicit operator PuClGooglePlaySignature(string x) {
            // Always builds a new wrapper, so a null string gives a non-null wrapper whose Value
            // is null.
            return new PuClGooglePlaySignature(x);
        }
        public static explicit operator string(PuClGooglePlaySignature x) {
            return x.Value;
        }
    }

    /// <summary>
    /// Repeats the signature class member for member, with the same null and ordering rules; a
    /// change to one class is not reflected in the other.
    /// </summary>
    public sealed class PuClGooglePlayOrder
        : System.ICloneable
        , System.IComparable<PuClGooglePlayOrder>
        , System.IEquatable<PuClGooglePlayOrder>
        , System.IEquatable<string> {

        public string Value { get; private set; }

        public PuClGooglePlayOrder() {
            Value = null;
        }
        public PuClGooglePlayOrder(string x) {
            Value = x;
        }

        public object Clone() {
            return new PuClGooglePlayOrder(Value);
        }
        public override string ToString() {
            return Value.ToString();
        }
        public int CompareTo(PuClGooglePlayOrder o) {
            // As for signatures, any instance sorts after a null reference.
            if (object.ReferenceEquals(o, null)) {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            // A null left side is less than any non-null order, and null < null is false.
            return object.ReferenceEquals(x, null) ? !object.ReferenceEquals(y, null) : x.CompareTo(y) < 0;
        }
        public static bool operator <=(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            return object.ReferenceEquals(x, null) || x.CompareTo(y) <= 0;
        }
        public static bool operator >(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            return object.ReferenceEquals(y, null) ? !object.ReferenceEquals(x, null) : y.CompareTo(x) < 0;
        }
        public static bool operator >=(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            return object.ReferenceEquals(y, null) || y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            // A null Value hashes to 0, in step with equality.
            return Value == null ? 0 : Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as PuClGooglePlayOrder);
        }
        public bool Equals(PuClGooglePlayOrder o) {
            return !object.ReferenceEquals(o, null) && string.Equals(Value, o.Value);
        }
        public static bool operator ==(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            // Both null, or both non-null with equal Values, counts as equal.
            return object.ReferenceEquals(x, y) || !object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && x.Value == y.Value;
        }
        public static bool operator !=(PuClGooglePlayOrder x, PuClGooglePlayOrder y) {
            return !(x == y);
        }
        public bool Equals(string x) {
            return string.Equals(Value, x);
        }
        public static bool operator ==(PuClGooglePlayOrder x, string y) {
            // A null wrapper is never equal to a string, even a null one.
            return !object.ReferenceEquals(x, null) && x.Value == y;
        }
        public static bool operator !=(PuClGooglePlayOrder x, string y) {
            return object.ReferenceEquals(x, null) || x.Value != y;
        }
        public static bool operator ==(string x, PuClGooglePlayOrder y) {
            return !object.ReferenceEquals(y, null) && x == y.Value;
        }
        public static bool operator !=(string x, PuClGooglePlayOrder y) {
            return object.ReferenceEquals(y, null) || x != y.Value;
        }
        public static explicit operator PuClGooglePlayOrder(string x) {
            // A null string still yields a new wrapper, whose Value is null.
            return new PuClGooglePlayOrder(x);
        }
        public static explicit operator string(PuClGooglePlayOrder x) {
            return x.Value;
        }
    }
}
