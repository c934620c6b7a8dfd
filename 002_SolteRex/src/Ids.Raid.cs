/*
 * Defines six immutable reference-type ids. Each wraps one 32-bit unsigned Value that packs, from
 * the high bits down, an 8-bit upper field, an 8-bit middle field and a 16-bit lower field. Each
 * class moves between three forms: the packed number, its three parts and a fixed 13-character
 * text. The three-part constructor masks and shifts, the Upper/Middle/Lower getters unpack,
 * ToString writes the padded text, and TryParse/Parse read it back through StringParser. Ordering,
 * hashing and equality all use Value alone, so sorting goes by upper, then middle, then lower. The
 * first two classes also compare and test equality directly against a plain uint, while the other
 * four only offer explicit casts.
 */
using System;

namespace SolteRex
{
    /// <summary>
    /// Only the constructors write Value, so an instance never changes after it is created. For the
    /// same reason SetUpper, SetMiddle and SetLower return new objects rather than editing this
    /// one.
    /// </summary>
    public sealed class RaidKeyIconId : ICloneable, IComparable<RaidKeyIconId>, IComparable<uint>, IEquatable<RaidKeyIconId>, IEquatable<uint>
    {
        /// <summary>
        /// Holds all three fields: bits 24-31 are Upper, bits 16-23 are Middle and bits 0-15 are
        /// Lower. Any uint is a legal value, because the three widths add up to exactly 32 bits.
        /// </summary>
        public uint Value { get; private set; }

        /// <summary>
        /// Starts at 0, so all three fields read as zero.
        /// </summary>
        public RaidKeyIconId()
        {
            Value = 0;
        }

        /// <summary>
        /// Stores an already packed value as it is, with no masking. For example, 16908291
        /// (0x01020003) reads back as Upper 1, Middle 2 and Lower 3.
        /// </summary>
        public RaidKeyIconId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// The copy carries the same Value, so Equals and == treat it as equal to the original, but
        /// it is a distinct reference.
        /// </summary>
        public Object Clone()
        {
            return new RaidKeyIconId(Value);
        }

        public override string ToString()
        {
            // Pads the fields to 3, 3 and 5 digits, giving 13 characters; Upper 1, Middle 2, Lower
            // 3 prints as "001_002_00003". Upper and Middle never exceed 255 and Lower never
            // exceeds 65535, so every instance's text fits these widths.
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidKeyIconId o)
        {
            // A null argument counts as smaller, so a non-null instance sorts after null.
            if (ReferenceEquals(o, null)) return 1;

            // Plain numeric order of the packed value sorts by Upper first, then Middle, then
            // Lower, because Upper sits in the highest bits. For example, 001_000_65535 sorts
            // before 002_000_00000.
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidKeyIconId x, RaidKeyIconId y)
        {
            // The null guards in these four operators treat null as smaller than every instance
            // and equal to another null. So null < y is true only when y is an instance, and null
            // <= y is always true.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidKeyIconId x, RaidKeyIconId y)
        {
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidKeyIconId x, RaidKeyIconId y)
        {
            // Evaluated through y so that a null x falls into CompareTo's null branch.
            // y.CompareTo(null) returns 1, so null > y comes out false.
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidKeyIconId x, RaidKeyIconId y)
        {
            // x >= null is always true. With a non-null y, y.CompareTo(null) returns 1, so null >=
            // y is false.
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        /// <summary>
        /// Compares against a raw packed number, not against any single field.
        /// </summary>
        public int CompareTo(uint o)
        {
            return Value.CompareTo(o);
        }

        public static bool operator <(RaidKeyIconId x, uint y)
        {
            // y is a uint, so ReferenceEquals boxes it and never sees null. As a result a null id
            // ranks below every number: < and <= give true, while > and >= give false.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.Value.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidKeyIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return true;

            return x.Value.CompareTo(y) <= 0;
        }

        public static bool operator >(RaidKeyIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return false;

            return y.CompareTo(x.Value) < 0;
        }

        public static bool operator >=(RaidKeyIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return ReferenceEquals(y, null);

            return y.CompareTo(x.Value) <= 0;
        }

        public static bool operator <(uint x, RaidKeyIconId y)
        {
            // With the number on the left, a null id again ranks below every number. n < null and
            // n <= null are false, while n > null and n >= null are true.
            if (ReferenceEquals(y, null)) return false;

            return x.CompareTo(y.Value) < 0;
        }

        public static bool operator <=(uint x, RaidKeyIconId y)
        {
            if (ReferenceEquals(y, null)) return ReferenceEquals(x, null);

            return x.CompareTo(y.Value) <= 0;
        }

        public static bool operator >(uint x, RaidKeyIconId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.Value.CompareTo(x) < 0;
        }

        public static bool operator >=(uint x, RaidKeyIconId y)
        {
            if (ReferenceEquals(y, null)) return true;

            return y.Value.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashes only Value, matching Equals, so separate instances with the same packed number
        /// act as the same dictionary or set key.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            // The as cast turns any other type, including a boxed uint, into null. So
            // Equals(object) returns false for a number even when Equals(uint) would return true.
            return Equals(o as RaidKeyIconId);
        }

        public bool Equals(RaidKeyIconId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidKeyIconId x, RaidKeyIconId y)
        {
            // Handles the same-reference case first, which also covers both sides being null.
            // After that, a single null side means the two are not equal.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        /// <summary>
        /// Defined through == so the two operators always agree, including on null.
        /// </summary>
        public static bool operator !=(RaidKeyIconId x, RaidKeyIconId y)
        {
            return !(x == y);
        }

        public bool Equals(uint x)
        {
            return Value.Equals(x);
        }

        public static bool operator ==(RaidKeyIconId x, uint y)
        {
            // A null id never equals any number, so x != n is true in that case.
            if (ReferenceEquals(x, null)) return false;

            return x.Value == y;
        }

        public static bool operator !=(RaidKeyIconId x, uint y)
        {
            return !(x == y);
        }

        public static bool operator ==(uint x, RaidKeyIconId y)
        {
            if (ReferenceEquals(y, null)) return false;

            return x == y.Value;
        }

        public static bool operator !=(uint x, RaidKeyIconId y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Takes the number as already packed; nothing is masked or range-checked.
        /// </summary>
        public static explicit operator RaidKeyIconId (uint x)
        {
            return new RaidKeyIconId(x);
        }

        public static explicit operator uint(RaidKeyIconId x)
        {
            // x must not be null, because reading Value from a null reference throws
            // NullReferenceException.
            return x.Value;
        }

        public RaidKeyIconId(uint upper, uint middle, uint lower)
        {
            // Each part is masked before it is shifted, so an oversized part is silently
            // truncated: upper 300 keeps only 300 & 0xff = 44. For (1, 2, 3) the result is
            // 16777216 + 131072 + 3 = 16908291.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidKeyIconId Parse(string id)
        {
            RaidKeyIconId result;
            // Every case TryParse rejects, whether a null, wrongly shaped or out-of-range id, ends
            // in this FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Expects "UUU_MMM_LLLLL": digit fields at positions 0-2, 4-6 and 8-12, with separators at
        /// 3 and 7. result is null on every false return. A null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidKeyIconId result)
        {
            result = null;

            // Checking the length first guarantees that the fixed index reads below are in range.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            // Each field is handed to StringParser as a start index and a length. If StringParser
            // returns false, the whole id is rejected.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Runs after all three reads. A Lower of 70000 or an Upper of 300 fits its digit slots
            // but not its bit width, so it is refused here instead of being truncated by the
            // constructor's masks.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            // Every part is within range at this point, so the masks change nothing and the id
            // round-trips exactly through ToString.
            result = new RaidKeyIconId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                // Moves the top byte down into the low 8 bits.
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Rebuilds the id from the new upper and the current Middle and Lower, leaving the
        /// receiver untouched. The constructor masks value to 8 bits, so SetUpper(256) gives Upper
        /// 0.
        /// </summary>
        public RaidKeyIconId SetUpper(uint value)
        {
            return new RaidKeyIconId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // The shift brings bits 16-23 down, and the mask drops the Upper bits that come
                // along with them.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidKeyIconId SetMiddle(uint value)
        {
            return new RaidKeyIconId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // No shift is needed, because Lower is the low 16 bits.
                return (Value & 0xffff);
            }
        }

        /// <summary>
        /// A value above 65535 keeps only its low 16 bits; for example, 65536 becomes 0.
        /// </summary>
        public RaidKeyIconId SetLower(uint value)
        {
            return new RaidKeyIconId(Upper, Middle, value);
        }
    }

    /// <summary>
    /// Has the same packed layout, text form, ordering and uint interop as RaidKeyIconId. Being a
    /// separate type, it has no operators against RaidKeyIconId, so moving between the two needs a
    /// cast through uint.
    /// </summary>
    public sealed class RaidBossIconId : ICloneable, IComparable<RaidBossIconId>, IComparable<uint>, IEquatable<RaidBossIconId>, IEquatable<uint>
    {
        /// <summary>
        /// Upper is in bits 24-31, Middle in bits 16-23 and Lower in bits 0-15.
        /// </summary>
        public uint Value { get; private set; }

        public RaidBossIconId()
        {
            Value = 0;
        }

        /// <summary>
        /// Stores x as it is; for example, 0xFF00FFFF reads back as Upper 255, Middle 0 and Lower
        /// 65535.
        /// </summary>
        public RaidBossIconId(uint x)
        {
            Value = x;
        }

        public Object Clone()
        {
            return new RaidBossIconId(Value);
        }

        public override string ToString()
        {
            // The largest possible text is "255_255_65535", which is still 13 characters, so the
            // output always has the length TryParse expects.
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidBossIconId o)
        {
            // Null ranks below any instance.
            if (ReferenceEquals(o, null)) return 1;

            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidBossIconId x, RaidBossIconId y)
        {
            // null < y holds only when y is an instance; two nulls are not less than each other.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidBossIconId x, RaidBossIconId y)
        {
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidBossIconId x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidBossIconId x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        public int CompareTo(uint o)
        {
            return Value.CompareTo(o);
        }

        public static bool operator <(RaidBossIconId x, uint y)
        {
            // A boxed uint is never null, so a null id is less than any number. A non-null id
            // compares by its whole packed Value.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.Value.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidBossIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return true;

            return x.Value.CompareTo(y) <= 0;
        }

        public static bool operator >(RaidBossIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return false;

            return y.CompareTo(x.Value) < 0;
        }

        public static bool operator >=(RaidBossIconId x, uint y)
        {
            // ReferenceEquals on a boxed uint is false, so null >= n is false.
            if (ReferenceEquals(x, null)) return ReferenceEquals(y, null);

            return y.CompareTo(x.Value) <= 0;
        }

        public static bool operator <(uint x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return false;

            return x.CompareTo(y.Value) < 0;
        }

        public static bool operator <=(uint x, RaidBossIconId y)
        {
            // n <= null is false for the same reason, which keeps null below every number.
            if (ReferenceEquals(y, null)) return ReferenceEquals(x, null);

            return x.CompareTo(y.Value) <= 0;
        }

        public static bool operator >(uint x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.Value.CompareTo(x) < 0;
        }

        public static bool operator >=(uint x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return true;

            return y.Value.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Equal Values give equal hashes, so dictionary lookups agree with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            // A boxed uint becomes null under as, so this overload never reports it as equal.
            return Equals(o as RaidBossIconId);
        }

        public bool Equals(RaidBossIconId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidBossIconId x, RaidBossIconId y)
        {
            // The reference check runs first and covers the case where both sides are null.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        public static bool operator !=(RaidBossIconId x, RaidBossIconId y)
        {
            return !(x == y);
        }

        public bool Equals(uint x)
        {
            return Value.Equals(x);
        }

        public static bool operator ==(RaidBossIconId x, uint y)
        {
            if (ReferenceEquals(x, null)) return false;

            return x.Value == y;
        }

        public static bool operator !=(RaidBossIconId x, uint y)
        {
            return !(x == y);
        }

        public static bool operator ==(uint x, RaidBossIconId y)
        {
            if (ReferenceEquals(y, null)) return false;

            return x == y.Value;
        }

        public static bool operator !=(uint x, RaidBossIconId y)
        {
            return !(x == y);
        }

        public static explicit operator RaidBossIconId (uint x)
        {
            return new RaidBossIconId(x);
        }

        public static explicit operator uint(RaidBossIconId x)
        {
            // Throws NullReferenceException when x is null.
            return x.Value;
        }

        public RaidBossIconId(uint upper, uint middle, uint lower)
        {
            // Masks each part, then shifts it into place. For example, (2, 1, 10) packs to
            // 33554432 + 65536 + 10 = 33619978.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidBossIconId Parse(string id)
        {
            RaidBossIconId result;
            // Turns any false result from TryParse into a FormatException, whatever the cause.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Accepts only the 13-character "UUU_MMM_LLLLL" form. result stays null on failure, and a
        /// null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidBossIconId result)
        {
            result = null;

            // Indexes 3 and 7 and the range 8-12 are certain to exist only after this length
            // check.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            // Fields are read separately by position, and the separator checks above have already
            // confirmed the underscores between them.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Rejects any part the packed layout cannot hold, so digits are never lost to the
            // masks; "256_000_00000" fails here.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            result = new RaidBossIconId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Returns a new id, and the receiver keeps its old Upper.
        /// </summary>
        public RaidBossIconId SetUpper(uint value)
        {
            return new RaidBossIconId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // The 16-bit shift leaves Upper in bits 8-15, and the mask removes it.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidBossIconId SetMiddle(uint value)
        {
            return new RaidBossIconId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // Lower needs only the 16-bit mask.
                return (Value & 0xffff);
            }
        }

        public RaidBossIconId SetLower(uint value)
        {
            return new RaidBossIconId(Upper, Middle, value);
        }
    }

    /// <summary>
    /// Uses the same packed three-field id and text form as the icon ids, but has no comparison or
    /// equality operators against uint. Numbers enter and leave only through the explicit casts or
    /// the constructors.
    /// </summary>
    public sealed class RaidKeyLotteryGroupId : ICloneable, IComparable<RaidKeyLotteryGroupId>, IEquatable<RaidKeyLotteryGroupId>
    {
        /// <summary>
        /// Packed as Upper:8, Middle:8 and Lower:16, from the top bit down.
        /// </summary>
        public uint Value { get; private set; }

        public RaidKeyLotteryGroupId()
        {
            Value = 0;
        }

        public RaidKeyLotteryGroupId(uint x)
        {
            Value = x;
        }

        public Object Clone()
        {
            return new RaidKeyLotteryGroupId(Value);
        }

        public override string ToString()
        {
            // Always produces 13 characters; for example, Value 16908291 prints "001_002_00003".
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidKeyLotteryGroupId o)
        {
            // Null sorts first; otherwise the order is the numeric Value.
            if (ReferenceEquals(o, null)) return 1;

            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            // Null is treated as the smallest id, so null < y is true only for a non-null y.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            // null <= y is true even when y is also null.
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        /// <summary>
        /// Hashing and equality both read only Value.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            // An object of any other type becomes null under as and compares unequal.
            return Equals(o as RaidKeyLotteryGroupId);
        }

        public bool Equals(RaidKeyLotteryGroupId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            // The same reference, including two nulls, counts as equal without reading Value.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        public static bool operator !=(RaidKeyLotteryGroupId x, RaidKeyLotteryGroupId y)
        {
            return !(x == y);
        }

        /// <summary>
        /// No masking is applied; the uint is used directly as the packed value.
        /// </summary>
        public static explicit operator RaidKeyLotteryGroupId (uint x)
        {
            return new RaidKeyLotteryGroupId(x);
        }

        /// <summary>
        /// Reads Value directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static explicit operator uint(RaidKeyLotteryGroupId x)
        {
            return x.Value;
        }

        public RaidKeyLotteryGroupId(uint upper, uint middle, uint lower)
        {
            // A part wider than its field is truncated by the mask; for example, middle 257 keeps
            // 1.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidKeyLotteryGroupId Parse(string id)
        {
            RaidKeyLotteryGroupId result;
            // Throws FormatException for every input TryParse rejects.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Accepts only the 13-character "UUU_MMM_LLLLL" form. result stays null on failure, and a
        /// null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidKeyLotteryGroupId result)
        {
            result = null;

            // Any length other than 13 returns before a single character is indexed.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            // A five-digit field can spell numbers up to 99999, more than 16 bits can hold, which
            // is why the range check comes next.
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            result = new RaidKeyLotteryGroupId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                // Upper is the top 8 bits.
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Builds a fresh id, so the receiver keeps its old Upper.
        /// </summary>
        public RaidKeyLotteryGroupId SetUpper(uint value)
        {
            return new RaidKeyLotteryGroupId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // Middle is bits 16-23.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidKeyLotteryGroupId SetMiddle(uint value)
        {
            return new RaidKeyLotteryGroupId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // Lower is bits 0-15.
                return (Value & 0xffff);
            }
        }

        /// <summary>
        /// The constructor cuts value down to 16 bits.
        /// </summary>
        public RaidKeyLotteryGroupId SetLower(uint value)
        {
            return new RaidKeyLotteryGroupId(Upper, Middle, value);
        }
    }

    /// <summary>
    /// Uses the same layout, text form and ordering as the other ids. Like RaidKeyLotteryGroupId,
    /// it has no direct uint comparison or equality.
    /// </summary>
    public sealed class RaidAchievementRewardId : ICloneable, IComparable<RaidAchievementRewardId>, IEquatable<RaidAchievementRewardId>
    {
        /// <summary>
        /// The 32 bits are split 8/8/16 into Upper, Middle and Lower.
        /// </summary>
        public uint Value { get; private set; }

        public RaidAchievementRewardId()
        {
            Value = 0;
        }

        public RaidAchievementRewardId(uint x)
        {
            Value = x;
        }

        public Object Clone()
        {
            return new RaidAchievementRewardId(Value);
        }

        public override string ToString()
        {
            // Zero-pads each field; Upper 12, Middle 0, Lower 345 prints as "012_000_00345".
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidAchievementRewardId o)
        {
            // Returns 1 for null, so instances sort after null.
            if (ReferenceEquals(o, null)) return 1;

            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            // A null left side is less than any instance but not less than another null.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            // Any x is >= null. A null x against an instance gives false through CompareTo's null
            // branch.
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        public override int GetHashCode()
        {
            // Instances with the same Value produce the same hash.
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            return Equals(o as RaidAchievementRewardId);
        }

        public bool Equals(RaidAchievementRewardId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            // Two nulls are equal; a single null is not equal to anything.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        public static bool operator !=(RaidAchievementRewardId x, RaidAchievementRewardId y)
        {
            return !(x == y);
        }

        public static explicit operator RaidAchievementRewardId (uint x)
        {
            // Any uint is accepted as the packed value.
            return new RaidAchievementRewardId(x);
        }

        public static explicit operator uint(RaidAchievementRewardId x)
        {
            // A null input throws NullReferenceException when Value is read.
            return x.Value;
        }

        public RaidAchievementRewardId(uint upper, uint middle, uint lower)
        {
            // For example, (12, 0, 345) packs to 201326592 + 0 + 345 = 201326937.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidAchievementRewardId Parse(string id)
        {
            RaidAchievementRewardId result;
            // Raises FormatException for every rejected input.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Accepts only the 13-character "UUU_MMM_LLLLL" form. result stays null on failure, and a
        /// null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidAchievementRewardId result)
        {
            result = null;

            // The length gate comes before any indexed read.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            // Upper is taken from indexes 0-2.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Limits each part to its bit width rather than letting the constructor's masks
            // truncate it.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            result = new RaidAchievementRewardId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                // Upper is the top byte.
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Returns a new id with Upper replaced; the constructor masks value to 8 bits.
        /// </summary>
        public RaidAchievementRewardId SetUpper(uint value)
        {
            return new RaidAchievementRewardId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // Middle is the second byte from the top.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidAchievementRewardId SetMiddle(uint value)
        {
            return new RaidAchievementRewardId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // Lower is the low 16 bits.
                return (Value & 0xffff);
            }
        }

        /// <summary>
        /// A value over 65535 keeps only its low 16 bits.
        /// </summary>
        public RaidAchievementRewardId SetLower(uint value)
        {
            return new RaidAchievementRewardId(Upper, Middle, value);
        }
    }

    /// <summary>
    /// Shares the packed 8/8/16 layout and text form, with comparison and equality only against its
    /// own type and explicit casts for raw numbers.
    /// </summary>
    public sealed class RaidRewardGroupId : ICloneable, IComparable<RaidRewardGroupId>, IEquatable<RaidRewardGroupId>
    {
        /// <summary>
        /// Upper, Middle and Lower occupy bits 24-31, 16-23 and 0-15.
        /// </summary>
        public uint Value { get; private set; }

        public RaidRewardGroupId()
        {
            Value = 0;
        }

        public RaidRewardGroupId(uint x)
        {
            Value = x;
        }

        public Object Clone()
        {
            return new RaidRewardGroupId(Value);
        }

        public override string ToString()
        {
            // For example, Value 33619978 prints "002_001_00010".
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidRewardGroupId o)
        {
            // A non-null instance ranks above null.
            if (ReferenceEquals(o, null)) return 1;

            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            // null < y is true only when y is an instance.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            // A null left side is always <= the right side.
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        public override int GetHashCode()
        {
            // The hash depends only on Value, in line with Equals.
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            // Anything that is not a RaidRewardGroupId becomes null and compares unequal.
            return Equals(o as RaidRewardGroupId);
        }

        public bool Equals(RaidRewardGroupId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            // The reference test settles both-null and same-object cases before Value is read.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        public static bool operator !=(RaidRewardGroupId x, RaidRewardGroupId y)
        {
            return !(x == y);
        }

        public static explicit operator RaidRewardGroupId (uint x)
        {
            // The uint is used as the packed value, unmasked.
            return new RaidRewardGroupId(x);
        }

        public static explicit operator uint(RaidRewardGroupId x)
        {
            // Throws NullReferenceException if x is null.
            return x.Value;
        }

        public RaidRewardGroupId(uint upper, uint middle, uint lower)
        {
            // Oversized parts lose their high bits; for example, lower 65537 keeps 1.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidRewardGroupId Parse(string id)
        {
            RaidRewardGroupId result;
            // Any TryParse failure becomes a FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Accepts only the 13-character "UUU_MMM_LLLLL" form. result stays null on failure, and a
        /// null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidRewardGroupId result)
        {
            result = null;

            // Wrong lengths return before the index checks.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            // The three-character Upper field starts at index 0.
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Out-of-range parts are refused here instead of being truncated.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            result = new RaidRewardGroupId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                // Extracts the top 8 bits.
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Produces a new id; the receiver is left unchanged.
        /// </summary>
        public RaidRewardGroupId SetUpper(uint value)
        {
            return new RaidRewardGroupId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // Extracts bits 16-23.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidRewardGroupId SetMiddle(uint value)
        {
            return new RaidRewardGroupId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // Extracts the low 16 bits.
                return (Value & 0xffff);
            }
        }

        /// <summary>
        /// value is cut to 16 bits by the constructor.
        /// </summary>
        public RaidRewardGroupId SetLower(uint value)
        {
            return new RaidRewardGroupId(Upper, Middle, value);
        }
    }

    /// <summary>
    /// Uses the same packed three-part id and text form as the reward and group ids above, with no
    /// direct uint operators.
    /// </summary>
    public sealed class RaidDamageRewardId : ICloneable, IComparable<RaidDamageRewardId>, IEquatable<RaidDamageRewardId>
    {
        /// <summary>
        /// Packed as Upper:8, Middle:8 and Lower:16.
        /// </summary>
        public uint Value { get; private set; }

        public RaidDamageRewardId()
        {
            Value = 0;
        }

        public RaidDamageRewardId(uint x)
        {
            Value = x;
        }

        public Object Clone()
        {
            return new RaidDamageRewardId(Value);
        }

        public override string ToString()
        {
            // Always 13 characters, with zero padding to 3, 3 and 5 digits.
            return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(RaidDamageRewardId o)
        {
            // Null sorts before every instance.
            if (ReferenceEquals(o, null)) return 1;

            return Value.CompareTo(o.Value);
        }

        public static bool operator <(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            // A null left side is less than any non-null right side.
            if (ReferenceEquals(x, null)) return !ReferenceEquals(y, null);

            return x.CompareTo(y) < 0;
        }

        public static bool operator <=(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            if (ReferenceEquals(x, null)) return true;

            return !(x.CompareTo(y) > 0);
        }

        public static bool operator >(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            if (ReferenceEquals(y, null)) return !ReferenceEquals(x, null);

            return y.CompareTo(x) < 0;
        }

        public static bool operator >=(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            // Any x is >= null, and null >= y is false for an instance y.
            if (ReferenceEquals(y, null)) return true;

            return !(y.CompareTo(x) > 0);
        }

        public override int GetHashCode()
        {
            // Equal Values share a hash.
            return Value.GetHashCode();
        }

        public override bool Equals(Object o)
        {
            // The as cast makes other types compare unequal.
            return Equals(o as RaidDamageRewardId);
        }

        public bool Equals(RaidDamageRewardId o)
        {
            if (ReferenceEquals(o, null)) return false;

            return Value.Equals(o.Value);
        }

        public static bool operator ==(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            // Both null counts as equal; exactly one null counts as unequal.
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null)) return false;
            if (ReferenceEquals(y, null)) return false;

            return x.Value == y.Value;
        }

        public static bool operator !=(RaidDamageRewardId x, RaidDamageRewardId y)
        {
            return !(x == y);
        }

        public static explicit operator RaidDamageRewardId (uint x)
        {
            // Wraps the number as given.
            return new RaidDamageRewardId(x);
        }

        public static explicit operator uint(RaidDamageRewardId x)
        {
            // A null argument throws NullReferenceException.
            return x.Value;
        }

        public RaidDamageRewardId(uint upper, uint middle, uint lower)
        {
            // (255, 255, 65535) packs to 0xFFFFFFFF, the largest uint.
            Value = (upper & 0xff) << 24 | (middle & 0xff) << 16 | (lower & 0xffff);
        }

        public static RaidDamageRewardId Parse(string id)
        {
            RaidDamageRewardId result;
            // Converts every TryParse failure into FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");

            return result;
        }

        /// <summary>
        /// Accepts only the 13-character "UUU_MMM_LLLLL" form. result stays null on failure, and a
        /// null id returns false.
        /// </summary>
        public static bool TryParse(string id, out RaidDamageRewardId result)
        {
            result = null;

            // The length must be exactly 13 before any index is read.
            if (id == null || id.Length != 13) return false;

            if (id[3] != '_') return false;

            if (id[7] != '_') return false;

            uint upper;
            if (!StringParser.TryParse(id, 0, 3, out upper)) return false;

            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) return false;

            uint lower;
            // Lower comes from the five characters at indexes 8-12.
            if (!StringParser.TryParse(id, 8, 5, out lower)) return false;
            // Five digits can exceed 65535, so each part is checked against its bit width here.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) return false;

            result = new RaidDamageRewardId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                // Extracts the top byte.
                return ((Value >> 24) & 0xff);
            }
        }

        /// <summary>
        /// Returns a new id; value above 255 is masked to its low 8 bits.
        /// </summary>
        public RaidDamageRewardId SetUpper(uint value)
        {
            return new RaidDamageRewardId(value, Middle, Lower);
        }

        public uint Middle
        {
            get
            {
                // Extracts bits 16-23.
                return ((Value >> 16) & 0xff);
            }
        }

        public RaidDamageRewardId SetMiddle(uint value)
        {
            return new RaidDamageRewardId(Upper, value, Lower);
        }

        public uint Lower
        {
            get
            {
                // Extracts bits 0-15.
                return (Value & 0xffff);
            }
        }

        /// <summary>
        /// Upper and Middle are kept, and value is cut to 16 bits.
        /// </summary>
        public RaidDamageRewardId SetLower(uint value)
        {
            return new RaidDamageRewardId(Upper, Middle, value);
        }
    }
}
