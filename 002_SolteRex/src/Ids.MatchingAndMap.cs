/*
 * Wraps plain numbers in small sealed reference types, each holding one Value that only a
 * constructor assigns, so values of different kinds cannot be swapped without an explicit
 * conversion. Every type orders by that Value, treats a null reference as smaller than any
 * instance, and hashes the same number that equality compares. The area, world, map, map data and
 * reward types pack three fields into one 32-bit value (8, 8 and 16 bits), and the text that
 * ToString writes is the exact 13-character shape that TryParse reads back. Changing one field
 * returns a new instance instead of altering the old one. The rating type adds integer addition,
 * subtraction and division, and the quality type adds floating-point addition and subtraction.
 */
namespace SolteRex {
    /// <summary>
    /// Holds a 64-bit number and, unlike the key type below, can also be tested for equality
    /// directly against a raw ulong in either operand order.
    /// </summary>
    public sealed class MatchingUID : System.ICloneable, System.IComparable<MatchingUID>, System.IEquatable<MatchingUID>, System.IEquatable<ulong> {
        /// <summary>
        /// The setter is private and is used only by the constructors, so an instance never changes
        /// after creation and the hash code taken from it stays stable while the object sits in a
        /// hashed collection.
        /// </summary>
        public ulong Value { get; private set; }
        public override string ToString() {
            // Writes the bare decimal number with no padding or separators, so a Value of 42 gives
            // "42".
            return Value.ToString();
        }
        /// <summary>
        /// A default-constructed instance is a real object holding 0, which is not the same as a
        /// null reference under any of the equality operators below.
        /// </summary>
        public MatchingUID() {
            Value = 0;
        }
        public MatchingUID(ulong x) {
            Value = x;
        }
        /// <summary>
        /// Returns a separate instance with the same Value; the result is typed object, as
        /// ICloneable requires, so callers must cast it back.
        /// </summary>
        public object Clone() {
            return new MatchingUID(Value);
        }
        /// <summary>
        /// A null argument sorts below every instance, so any instance compared with null returns
        /// 1; otherwise the two ulong values decide the order.
        /// </summary>
        public int CompareTo(MatchingUID o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        /// <summary>
        /// A null left side is smaller than any non-null right side, and null &lt; null is false;
        /// with a non-null left side CompareTo also handles a null right side as the smallest
        /// value.
        /// </summary>
        public static bool operator <(MatchingUID x, MatchingUID y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        /// <summary>
        /// A null left side always gives true, including null &lt;= null; when only the right side
        /// is null, CompareTo returns 1 and the result is false.
        /// </summary>
        public static bool operator <=(MatchingUID x, MatchingUID y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// Swaps the operands and reuses CompareTo, so x &gt; y holds when y sorts below x; with a
        /// null x and a non-null y, y.CompareTo(null) is 1 and the result is false.
        /// </summary>
        public static bool operator >(MatchingUID x, MatchingUID y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        /// <summary>
        /// Mirrors &lt;= with the operands swapped: a null right side always gives true, and a null
        /// left side against a non-null right side gives false.
        /// </summary>
        public static bool operator >=(MatchingUID x, MatchingUID y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        /// <summary>
        /// Equal Values always give equal hash codes, which keeps hashing consistent with both
        /// Equals overloads.
        /// </summary>
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        /// <summary>
        /// The as cast yields null for every other type, a boxed ulong included, so
        /// uid.Equals((object)5UL) is false even when uid.Equals(5UL) is true.
        /// </summary>
        public override bool Equals(object o) {
            return Equals(o as MatchingUID);
        }
        public bool Equals(MatchingUID o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// The reference test comes first so that two nulls, or the same instance on both sides,
        /// compare equal before any Value is read; a single null side is never equal.
        /// </summary>
        public static bool operator ==(MatchingUID x, MatchingUID y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        /// <summary>
        /// Defined as the negation of ==, so null != null is false and an instance is never unequal
        /// to itself.
        /// </summary>
        public static bool operator !=(MatchingUID x, MatchingUID y) {
            return !(x == y);
        }
        /// <summary>
        /// Compares against a raw number without creating a wrapper instance.
        /// </summary>
        public bool Equals(ulong x) {
            return Value.Equals(x);
        }
        /// <summary>
        /// A null reference never equals any number, 0 included, so new MatchingUID() == 0UL is
        /// true while a null reference == 0UL is false.
        /// </summary>
        public static bool operator ==(MatchingUID x, ulong y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(MatchingUID x, ulong y) {
            return !(x == y);
        }
        /// <summary>
        /// Same rule with the raw number on the left: a null wrapper is never equal to any number.
        /// </summary>
        public static bool operator ==(ulong x, MatchingUID y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(ulong x, MatchingUID y) {
            return !(x == y);
        }
        /// <summary>
        /// Both conversions are explicit, so a raw number never turns into this type, or back,
        /// without a visible cast.
        /// </summary>
        public static explicit operator MatchingUID(ulong x) {
            return new MatchingUID(x);
        }
        /// <summary>
        /// Reads Value from the argument, so converting a null reference raises
        /// NullReferenceException instead of yielding 0.
        /// </summary>
        public static explicit operator ulong(MatchingUID x) {
            return x.Value;
        }
    }
    /// <summary>
    /// Same 64-bit value, ordering and equality rules as MatchingUID, but without equality against
    /// a raw ulong; reaching the raw number takes the explicit conversion.
    /// </summary>
    public sealed class MatchingKey : System.ICloneable, System.IComparable<MatchingKey>, System.IEquatable<MatchingKey> {
        public ulong Value { get; private set; }
        public override string ToString() {
            return Value.ToString();
        }
        public MatchingKey() {
            Value = 0;
        }
        public MatchingKey(ulong x) {
            Value = x;
        }
        public object Clone() {
            return new MatchingKey(Value);
        }
        /// <summary>
        /// Orders by the ulong Value, with a null argument sorting below every instance.
        /// </summary>
        public int CompareTo(MatchingKey o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        /// <summary>
        /// null &lt; key is true for any non-null key, and null &lt; null is false.
        /// </summary>
        public static bool operator <(MatchingKey x, MatchingKey y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(MatchingKey x, MatchingKey y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// With a null left side and a non-null right side, y.CompareTo(null) returns 1, so the
        /// result is false.
        /// </summary>
        public static bool operator >(MatchingKey x, MatchingKey y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(MatchingKey x, MatchingKey y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        /// <summary>
        /// Any object that is not a MatchingKey, a MatchingUID with the same number included,
        /// compares unequal.
        /// </summary>
        public override bool Equals(object o) {
            return Equals(o as MatchingKey);
        }
        public bool Equals(MatchingKey o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// Two nulls are equal, exactly one null is unequal, and otherwise the two ulong values
        /// decide.
        /// </summary>
        public static bool operator ==(MatchingKey x, MatchingKey y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(MatchingKey x, MatchingKey y) {
            return !(x == y);
        }
        public static explicit operator MatchingKey(ulong x) {
            return new MatchingKey(x);
        }
        /// <summary>
        /// A null argument raises NullReferenceException, since Value is read from it.
        /// </summary>
        public static explicit operator ulong(MatchingKey x) {
            return x.Value;
        }
    }
    /// <summary>
    /// Holds an unsigned 32-bit rating, with the same ordering and equality rules as the types
    /// above plus arithmetic operators that return new instances.
    /// </summary>
    public sealed class PvPRatingPoint : System.ICloneable, System.IComparable<PvPRatingPoint>, System.IEquatable<PvPRatingPoint> {
        public uint Value { get; private set; }
        public override string ToString() {
            return Value.ToString();
        }
        /// <summary>
        /// The default instance holds a rating of 0.
        /// </summary>
        public PvPRatingPoint() {
            Value = 0;
        }
        public PvPRatingPoint(uint x) {
            Value = x;
        }
        public object Clone() {
            return new PvPRatingPoint(Value);
        }
        /// <summary>
        /// Orders by the uint Value; a null argument sorts below every rating.
        /// </summary>
        public int CompareTo(PvPRatingPoint o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(PvPRatingPoint x, PvPRatingPoint y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        /// <summary>
        /// A null left side is less than or equal to anything, a null right side included.
        /// </summary>
        public static bool operator <=(PvPRatingPoint x, PvPRatingPoint y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(PvPRatingPoint x, PvPRatingPoint y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(PvPRatingPoint x, PvPRatingPoint y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        /// <summary>
        /// Hashes the uint Value, matching Equals.
        /// </summary>
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as PvPRatingPoint);
        }
        public bool Equals(PvPRatingPoint o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// Two nulls are equal; otherwise both sides must be non-null and hold the same rating.
        /// </summary>
        public static bool operator ==(PvPRatingPoint x, PvPRatingPoint y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(PvPRatingPoint x, PvPRatingPoint y) {
            return !(x == y);
        }
        /// <summary>
        /// Adds the two uint values; a sum above uint.MaxValue wraps around in an unchecked context
        /// and throws OverflowException in a checked one, and either operand being null raises
        /// NullReferenceException.
        /// </summary>
        public static PvPRatingPoint operator +(PvPRatingPoint x, PvPRatingPoint y) {
            return new PvPRatingPoint(x.Value + y.Value);
        }
        /// <summary>
        /// No negative result exists: in an unchecked context 3 - 5 wraps to 4294967294, and in a
        /// checked context it throws OverflowException.
        /// </summary>
        public static PvPRatingPoint operator -(PvPRatingPoint x, PvPRatingPoint y) {
            return new PvPRatingPoint(x.Value - y.Value);
        }
        /// <summary>
        /// Integer division truncates toward zero, so a rating of 7 divided by 2 gives 3; a divisor
        /// of 0 throws DivideByZeroException.
        /// </summary>
        public static PvPRatingPoint operator /(PvPRatingPoint x, uint y) {
            return new PvPRatingPoint(x.Value / y);
        }
        /// <summary>
        /// Divides a plain number by the rating: 10 divided by a rating of 3 gives a rating of 3,
        /// and a rating holding 0 throws DivideByZeroException.
        /// </summary>
        public static PvPRatingPoint operator /(uint x, PvPRatingPoint y) {
            return new PvPRatingPoint(x / y.Value);
        }
        public static explicit operator PvPRatingPoint(uint x) {
            return new PvPRatingPoint(x);
        }
        /// <summary>
        /// Converting a null reference raises NullReferenceException.
        /// </summary>
        public static explicit operator uint(PvPRatingPoint x) {
            return x.Value;
        }
    }
    /// <summary>
    /// Holds a double, so unlike the integer types its Value can be fractional, infinite or NaN;
    /// the constructor stores whatever double it receives.
    /// </summary>
    public sealed class MatchingQuality : System.ICloneable, System.IComparable<MatchingQuality>, System.IEquatable<MatchingQuality> {
        public double Value { get; private set; }
        public override string ToString() {
            // double.ToString() formats with the current culture, so 0.5 can print as "0,5" where
            // the comma is the decimal separator.
            return Value.ToString();
        }
        public MatchingQuality() {
            Value = 0;
        }
        public MatchingQuality(double x) {
            Value = x;
        }
        public object Clone() {
            return new MatchingQuality(Value);
        }
        /// <summary>
        /// double.CompareTo places NaN below every number, negative infinity included, and treats
        /// two NaNs as equal.
        /// </summary>
        public int CompareTo(MatchingQuality o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        /// <summary>
        /// Because this goes through CompareTo rather than the raw double operator, a NaN quality
        /// is less than a quality of 1.0 here, while the plain comparison NaN &lt; 1.0 is false.
        /// </summary>
        public static bool operator <(MatchingQuality x, MatchingQuality y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(MatchingQuality x, MatchingQuality y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(MatchingQuality x, MatchingQuality y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(MatchingQuality x, MatchingQuality y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        /// <summary>
        /// double.GetHashCode is consistent with double.Equals, which Equals below relies on.
        /// </summary>
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as MatchingQuality);
        }
        /// <summary>
        /// double.Equals treats NaN as equal to NaN, so two separate NaN qualities are Equal.
        /// </summary>
        public bool Equals(MatchingQuality o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// The final step uses the double == operator, under which NaN differs from itself, so two
        /// separate NaN instances are Equal but not ==; the same NaN instance on both sides is
        /// still == through the reference test.
        /// </summary>
        public static bool operator ==(MatchingQuality x, MatchingQuality y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(MatchingQuality x, MatchingQuality y) {
            return !(x == y);
        }
        /// <summary>
        /// Adds with IEEE double rules and never throws: an overflowing sum becomes infinity, and
        /// adding infinity to negative infinity gives NaN.
        /// </summary>
        public static MatchingQuality operator +(MatchingQuality x, MatchingQuality y) {
            return new MatchingQuality(x.Value + y.Value);
        }
        /// <summary>
        /// Subtraction follows the same IEEE rules, so 0.3 - 0.1 gives a value that is not exactly
        /// 0.2.
        /// </summary>
        public static MatchingQuality operator -(MatchingQuality x, MatchingQuality y) {
            return new MatchingQuality(x.Value - y.Value);
        }
        public static explicit operator MatchingQuality(double x) {
            return new MatchingQuality(x);
        }
        public static explicit operator double(MatchingQuality x) {
            return x.Value;
        }
    }
    /// <summary>
    /// Packs three fields into one 32-bit number: the upper 8 bits (24 to 31), the middle 8 bits
    /// (16 to 23) and the lower 16 bits (0 to 15), and can be tested for equality against a raw
    /// uint.
    /// </summary>
    public sealed class AreaId : System.ICloneable, System.IComparable<AreaId>, System.IEquatable<AreaId>, System.IEquatable<uint> {
        public uint Value { get; private set; }
        public override string ToString() {
            // The fixed widths 3, 3 and 5 always hold the largest field values 255, 255 and 65535,
            // so the output is always 13 characters and TryParse reads it back; a Value of
            // 16908291 prints as "001_002_00003".
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }
        public AreaId() {
            Value = 0;
        }
        /// <summary>
        /// Stores the number as given; every uint is a valid combination, since the three fields
        /// together cover all 32 bits.
        /// </summary>
        public AreaId(uint x) {
            Value = x;
        }
        public object Clone() {
            return new AreaId(Value);
        }
        /// <summary>
        /// Since the upper field holds the highest bits, ordering by Value is ordering by upper,
        /// then middle, then lower: "001_000_00000" sorts after "000_255_65535".
        /// </summary>
        public int CompareTo(AreaId o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(AreaId x, AreaId y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(AreaId x, AreaId y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(AreaId x, AreaId y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(AreaId x, AreaId y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as AreaId);
        }
        public bool Equals(AreaId o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        public static bool operator ==(AreaId x, AreaId y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(AreaId x, AreaId y) {
            return !(x == y);
        }
        public bool Equals(uint x) {
            return Value.Equals(x);
        }
        /// <summary>
        /// A null reference never equals any raw number, so a null id is not == 0u.
        /// </summary>
        public static bool operator ==(AreaId x, uint y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(AreaId x, uint y) {
            return !(x == y);
        }
        public static bool operator ==(uint x, AreaId y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(uint x, AreaId y) {
            return !(x == y);
        }
        /// <summary>
        /// Reads the number verbatim, so (AreaId)16908291u is the same id as new AreaId(1, 2, 3).
        /// </summary>
        public static explicit operator AreaId(uint x) {
            return new AreaId(x);
        }
        public static explicit operator uint(AreaId x) {
            return x.Value;
        }
        /// <summary>
        /// Each field is masked to its width before shifting, so an oversized field loses its high
        /// bits rather than spilling into its neighbour: upper 300 becomes 44 and lower 70000
        /// becomes 4464. Tracing (1, 2, 3) gives 16777216 + 131072 + 3 = 16908291.
        /// </summary>
        public AreaId(uint upper, uint middle, uint lower) {
            Value = ((upper & 255u) << 24)
                | ((middle & 255u) << 16)
                | (lower & 65535u)
                ;
        }
        /// <summary>
        /// Throws the same FormatException whatever the cause of failure, so a null id, a wrong
        /// length or a misplaced separator all produce the message about large values.
        /// </summary>
        public static AreaId Parse(string id) {
            AreaId result;
            if (!TryParse(id, out result)) {
                throw new System.FormatException("too large values");
            }
            return result;
        }
        /// <summary>
        /// Accepts only the exact shape "uuu_mmm_lllll"; a null id fails.
        /// </summary>
        public static bool TryParse(string id, out AreaId result) {
            // Set first so that every early false return leaves the out value null.
            result = null;
            // 13 is 3 + 1 + 3 + 1 + 5, the three digit groups plus two separators.
            if (id == null || id.Length!=13) return false;
            if (id[3]!='_' || id[7]!='_') return false;
            uint upper;
            // The three groups are read by StringParser.TryParse at start offsets 0, 4 and 8 with
            // lengths 3, 3 and 5; the first group that fails ends the parse with false.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Out-of-range text is rejected, not masked: "300_000_00000" fails here even though
            // the three-field constructor would accept 300 and keep 44, and five digits can spell
            // up to 99999, above the 65535 limit.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new AreaId(upper, middle, lower);
            return true;
        }
        /// <summary>
        /// Shifts the top 8 bits down, so a Value of 16908291 gives 1.
        /// </summary>
        public uint Upper { get { return (Value >> 24) & 255u; } }
        /// <summary>
        /// Builds a new id from the given upper field and the current middle and lower fields; the
        /// constructor masks the argument, so SetUpper(256) yields an upper of 0.
        /// </summary>
        public AreaId SetUpper(uint value) { return new AreaId(value, Middle, Lower); }
        /// <summary>
        /// Bits 16 to 23, so a Value of 16908291 gives 2.
        /// </summary>
        public uint Middle { get { return (Value >> 16) & 255u; } }
        public AreaId SetMiddle(uint value) { return new AreaId(Upper, value, Lower); }
        /// <summary>
        /// The low 16 bits, so a Value of 16908291 gives 3.
        /// </summary>
        public uint Lower { get { return Value & 65535u; } }
        /// <summary>
        /// Returns a new id; lower values above 65535 keep only their low 16 bits, so
        /// SetLower(65536) gives 0.
        /// </summary>
        public AreaId SetLower(uint value) { return new AreaId(Upper, Middle, value); }
    }
    /// <summary>
    /// Same 8/8/16 layout, text form and parsing rules as AreaId, held in its own type so that the
    /// two kinds of id cannot be compared or assigned to each other without going through the raw
    /// number.
    /// </summary>
    public sealed class WorldId : System.ICloneable, System.IComparable<WorldId>, System.IEquatable<WorldId>, System.IEquatable<uint> {
        public uint Value { get; private set; }
        public override string ToString() {
            // The largest id, Value 4294967295, prints as "255_255_65535", which still fits the
            // 13-character shape.
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }
        public WorldId() {
            Value = 0;
        }
        public WorldId(uint x) {
            Value = x;
        }
        public object Clone() {
            return new WorldId(Value);
        }
        /// <summary>
        /// Orders by the packed number, which amounts to ordering by upper field first, then
        /// middle, then lower.
        /// </summary>
        public int CompareTo(WorldId o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(WorldId x, WorldId y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(WorldId x, WorldId y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(WorldId x, WorldId y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(WorldId x, WorldId y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as WorldId);
        }
        public bool Equals(WorldId o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        public static bool operator ==(WorldId x, WorldId y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(WorldId x, WorldId y) {
            return !(x == y);
        }
        public bool Equals(uint x) {
            return Value.Equals(x);
        }
        public static bool operator ==(WorldId x, uint y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(WorldId x, uint y) {
            return !(x == y);
        }
        /// <summary>
        /// Raw uint on the left: a null id is unequal to every number.
        /// </summary>
        public static bool operator ==(uint x, WorldId y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(uint x, WorldId y) {
            return !(x == y);
        }
        public static explicit operator WorldId(uint x) {
            return new WorldId(x);
        }
        public static explicit operator uint(WorldId x) {
            return x.Value;
        }
        /// <summary>
        /// Masks and shifts like the other packed ids: (255, 255, 65535) fills all 32 bits and
        /// gives 4294967295.
        /// </summary>
        public WorldId(uint upper, uint middle, uint lower) {
            Value = ((upper & 255u) << 24)
                | ((middle & 255u) << 16)
                | (lower & 65535u)
                ;
        }
        public static WorldId Parse(string id) {
            WorldId result;
            if (!TryParse(id, out result)) {
                throw new System.FormatException("too large values");
            }
            return result;
        }
        /// <summary>
        /// Fails on null, on any length other than 13, or when the characters at index 3 and 7 are
        /// not underscores, before any digits are read.
        /// </summary>
        public static bool TryParse(string id, out WorldId result) {
            result = null;
            if (id == null || id.Length!=13) return false;
            if (id[3]!='_' || id[7]!='_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Rejects a middle group of 256 or above even though three digits allow 999.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new WorldId(upper, middle, lower);
            return true;
        }
        public uint Upper { get { return (Value >> 24) & 255u; } }
        /// <summary>
        /// Each setter leaves the current instance unchanged and returns a new id that keeps the
        /// other two fields.
        /// </summary>
        public WorldId SetUpper(uint value) { return new WorldId(value, Middle, Lower); }
        public uint Middle { get { return (Value >> 16) & 255u; } }
        public WorldId SetMiddle(uint value) { return new WorldId(Upper, value, Lower); }
        public uint Lower { get { return Value & 65535u; } }
        public WorldId SetLower(uint value) { return new WorldId(Upper, Middle, value); }
    }
    /// <summary>
    /// Same packed 8/8/16 layout and "uuu_mmm_lllll" text as the other id types, with its own type
    /// identity.
    /// </summary>
    public sealed class MapId : System.ICloneable, System.IComparable<MapId>, System.IEquatable<MapId>, System.IEquatable<uint> {
        public uint Value { get; private set; }
        public override string ToString() {
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }
        /// <summary>
        /// The default id holds 0 and prints as "000_000_00000", which TryParse accepts.
        /// </summary>
        public MapId() {
            Value = 0;
        }
        public MapId(uint x) {
            Value = x;
        }
        public object Clone() {
            return new MapId(Value);
        }
        public int CompareTo(MapId o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(MapId x, MapId y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(MapId x, MapId y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(MapId x, MapId y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(MapId x, MapId y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as MapId);
        }
        public bool Equals(MapId o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// Reference equality is checked first, so two null ids are equal without reading Value.
        /// </summary>
        public static bool operator ==(MapId x, MapId y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(MapId x, MapId y) {
            return !(x == y);
        }
        public bool Equals(uint x) {
            return Value.Equals(x);
        }
        public static bool operator ==(MapId x, uint y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(MapId x, uint y) {
            return !(x == y);
        }
        public static bool operator ==(uint x, MapId y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(uint x, MapId y) {
            return !(x == y);
        }
        public static explicit operator MapId(uint x) {
            return new MapId(x);
        }
        public static explicit operator uint(MapId x) {
            return x.Value;
        }
        /// <summary>
        /// (0, 0, 0) packs to 0, the same value the default constructor gives.
        /// </summary>
        public MapId(uint upper, uint middle, uint lower) {
            Value = ((upper & 255u) << 24)
                | ((middle & 255u) << 16)
                | (lower & 65535u)
                ;
        }
        /// <summary>
        /// Wraps TryParse and turns any false result into a FormatException.
        /// </summary>
        public static MapId Parse(string id) {
            MapId result;
            if (!TryParse(id, out result)) {
                throw new System.FormatException("too large values");
            }
            return result;
        }
        public static bool TryParse(string id, out MapId result) {
            result = null;
            if (id == null || id.Length!=13) return false;
            if (id[3]!='_' || id[7]!='_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Each group is checked against its field width after parsing, so values the
            // constructor would truncate are refused instead.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new MapId(upper, middle, lower);
            return true;
        }
        public uint Upper { get { return (Value >> 24) & 255u; } }
        public MapId SetUpper(uint value) { return new MapId(value, Middle, Lower); }
        public uint Middle { get { return (Value >> 16) & 255u; } }
        public MapId SetMiddle(uint value) { return new MapId(Upper, value, Lower); }
        /// <summary>
        /// Keeps only bits 0 to 15 of the packed number.
        /// </summary>
        public uint Lower { get { return Value & 65535u; } }
        public MapId SetLower(uint value) { return new MapId(Upper, Middle, value); }
    }
    /// <summary>
    /// Same packed layout, ordering, equality and text form as the other 32-bit id types, in a
    /// separate type.
    /// </summary>
    public sealed class MapDataId : System.ICloneable, System.IComparable<MapDataId>, System.IEquatable<MapDataId>, System.IEquatable<uint> {
        public uint Value { get; private set; }
        public override string ToString() {
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }
        public MapDataId() {
            Value = 0;
        }
        public MapDataId(uint x) {
            Value = x;
        }
        public object Clone() {
            return new MapDataId(Value);
        }
        public int CompareTo(MapDataId o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(MapDataId x, MapDataId y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(MapDataId x, MapDataId y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(MapDataId x, MapDataId y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(MapDataId x, MapDataId y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as MapDataId);
        }
        public bool Equals(MapDataId o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        public static bool operator ==(MapDataId x, MapDataId y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(MapDataId x, MapDataId y) {
            return !(x == y);
        }
        public bool Equals(uint x) {
            return Value.Equals(x);
        }
        public static bool operator ==(MapDataId x, uint y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(MapDataId x, uint y) {
            return !(x == y);
        }
        public static bool operator ==(uint x, MapDataId y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(uint x, MapDataId y) {
            return !(x == y);
        }
        public static explicit operator MapDataId(uint x) {
            return new MapDataId(x);
        }
        public static explicit operator uint(MapDataId x) {
            return x.Value;
        }
        /// <summary>
        /// Tracing (2, 0, 10): 2 shifted left by 24 is 33554432, plus 10 gives 33554442, which
        /// prints as "002_000_00010".
        /// </summary>
        public MapDataId(uint upper, uint middle, uint lower) {
            Value = ((upper & 255u) << 24)
                | ((middle & 255u) << 16)
                | (lower & 65535u)
                ;
        }
        public static MapDataId Parse(string id) {
            MapDataId result;
            if (!TryParse(id, out result)) {
                throw new System.FormatException("too large values");
            }
            return result;
        }
        /// <summary>
        /// Parsing "002_000_00010" yields 2, 0 and 10, which pack back to 33554442, so parsing and
        /// ToString round-trip.
        /// </summary>
        public static bool TryParse(string id, out MapDataId result) {
            result = null;
            if (id == null || id.Length!=13) return false;
            if (id[3]!='_' || id[7]!='_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            // A lower group such as "99999" parses as a number but fails the range check that
            // follows.
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new MapDataId(upper, middle, lower);
            return true;
        }
        public uint Upper { get { return (Value >> 24) & 255u; } }
        public MapDataId SetUpper(uint value) { return new MapDataId(value, Middle, Lower); }
        public uint Middle { get { return (Value >> 16) & 255u; } }
        /// <summary>
        /// The middle setter rebuilds from the current upper and lower fields, so only bits 16 to
        /// 23 change.
        /// </summary>
        public MapDataId SetMiddle(uint value) { return new MapDataId(Upper, value, Lower); }
        public uint Lower { get { return Value & 65535u; } }
        public MapDataId SetLower(uint value) { return new MapDataId(Upper, Middle, value); }
    }
    /// <summary>
    /// Same three-field packed id as the others, used as its own type so it is not interchangeable
    /// with the area, world or map ids.
    /// </summary>
    public sealed class RewardId : System.ICloneable, System.IComparable<RewardId>, System.IEquatable<RewardId>, System.IEquatable<uint> {
        public uint Value { get; private set; }
        public override string ToString() {
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }
        public RewardId() {
            Value = 0;
        }
        public RewardId(uint x) {
            Value = x;
        }
        public object Clone() {
            return new RewardId(Value);
        }
        public int CompareTo(RewardId o) {
            if (System.Object.ReferenceEquals(o, null)) return 1;
            return Value.CompareTo(o.Value);
        }
        public static bool operator <(RewardId x, RewardId y) {
            if (System.Object.ReferenceEquals(x, null)) return !System.Object.ReferenceEquals(y, null);
            return x.CompareTo(y) < 0;
        }
        public static bool operator <=(RewardId x, RewardId y) {
            if (System.Object.ReferenceEquals(x, null)) return true;
            return x.CompareTo(y) <= 0;
        }
        public static bool operator >(RewardId x, RewardId y) {
            if (System.Object.ReferenceEquals(y, null)) return !System.Object.ReferenceEquals(x, null);
            return y.CompareTo(x) < 0;
        }
        public static bool operator >=(RewardId x, RewardId y) {
            if (System.Object.ReferenceEquals(y, null)) return true;
            return y.CompareTo(x) <= 0;
        }
        public override int GetHashCode() {
            return Value.GetHashCode();
        }
        public override bool Equals(object o) {
            return Equals(o as RewardId);
        }
        public bool Equals(RewardId o) {
            if (System.Object.ReferenceEquals(o, null)) return false;
            return Value.Equals(o.Value);
        }
        /// <summary>
        /// Two null ids are equal, one null against an instance is not, and otherwise the packed
        /// numbers decide.
        /// </summary>
        public static bool operator ==(RewardId x, RewardId y) {
            if (System.Object.ReferenceEquals(x, y)) return true;
            if (System.Object.ReferenceEquals(x, null)) return false;
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x.Value == y.Value;
        }
        public static bool operator !=(RewardId x, RewardId y) {
            return !(x == y);
        }
        public bool Equals(uint x) {
            return Value.Equals(x);
        }
        public static bool operator ==(RewardId x, uint y) {
            if (System.Object.ReferenceEquals(x, null)) return false;
            return x.Value == y;
        }
        public static bool operator !=(RewardId x, uint y) {
            return !(x == y);
        }
        public static bool operator ==(uint x, RewardId y) {
            if (System.Object.ReferenceEquals(y, null)) return false;
            return x == y.Value;
        }
        public static bool operator !=(uint x, RewardId y) {
            return !(x == y);
        }
        public static explicit operator RewardId(uint x) {
            return new RewardId(x);
        }
        public static explicit operator uint(RewardId x) {
            return x.Value;
        }
        /// <summary>
        /// Tracing (0, 1, 65535): 1 shifted left by 16 is 65536, plus 65535 gives 131071, printed
        /// as "000_001_65535".
        /// </summary>
        public RewardId(uint upper, uint middle, uint lower) {
            Value = ((upper & 255u) << 24)
                | ((middle & 255u) << 16)
                | (lower & 65535u)
                ;
        }
        /// <summary>
        /// Raises FormatException for the same inputs on which TryParse returns false.
        /// </summary>
        public static RewardId Parse(string id) {
            RewardId result;
            if (!TryParse(id, out result)) {
                throw new System.FormatException("too large values");
            }
            return result;
        }
        public static bool TryParse(string id, out RewardId result) {
            result = null;
            // Shape checks run before any digit parsing, so "000-001-65535" fails at the separator
            // test.
            if (id == null || id.Length!=13) return false;
            if (id[3]!='_' || id[7]!='_') return false;
            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Only after all three ranges pass is an id built, so a false result never leaves a
            // partly built id in the out value.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;
            result = new RewardId(upper, middle, lower);
            return true;
        }
        public uint Upper { get { return (Value >> 24) & 255u; } }
        public RewardId SetUpper(uint value) { return new RewardId(value, Middle, Lower); }
        public uint Middle { get { return (Value >> 16) & 255u; } }
        public RewardId SetMiddle(uint value) { return new RewardId(Upper, value, Lower); }
        public uint Lower { get { return Value & 65535u; } }
        /// <summary>
        /// Returns a new id with the given lower field, masked to 16 bits, and the current upper
        /// and middle fields.
        /// </summary>
        public RewardId SetLower(uint value) { return new RewardId(Upper, Middle, value); }
    }
}
