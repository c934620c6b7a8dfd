/*
 * Wraps single raw values in small sealed classes: unsigned and signed integers of several widths,
 * and one string. Each kind of identifier, time or point count becomes its own type. Every class
 * keeps its raw value in a read-only Value that is set only by constructors. Each class converts
 * to and from its raw type only by explicit cast, and compares and hashes by that value. A null
 * reference sorts below every instance and is equal only to another null. The time and point types
 * add + and -, which return new instances. Several identifier and point types also compare
 * directly with their raw type. AttackSetTypeId also packs three fields into one uint, and its
 * ToString produces the fixed 13-character layout that TryParse accepts.
 */
using System;

namespace SolteRex
{
    /// <summary>
    /// Packs three fields into one uint: Upper in bits 24–31, Middle in bits 16–23 and Lower in
    /// bits 0–15. For example, parts (1, 2, 345) give Value 16777216 + 131072 + 345 = 16908633,
    /// which prints as "001_002_00345".
    /// </summary>
    public sealed class AttackSetTypeId : ICloneable, IComparable<AttackSetTypeId>, IEquatable<AttackSetTypeId>
    {
        /// <summary>
        /// Only the constructors assign this, so an instance never changes after creation.
        /// SetUpper, SetMiddle and SetLower return new objects rather than editing this one.
        /// </summary>
        public uint Value {get; private set;}

        /// <summary>
        /// A zero Value decodes to all three fields at zero, so it prints as "000_000_00000".
        /// </summary>
        public AttackSetTypeId()
        {
            Value = 0;
        }

        /// <summary>
        /// The raw uint is stored unmasked. Every 32-bit value is a valid packing because the three
        /// fields cover all bits.
        /// </summary>
        public AttackSetTypeId(uint x)
        {
            Value = x;
        }

        /// <summary>
        /// The copy is equal by Equals and == but is a distinct reference, so ReferenceEquals on
        /// the pair is false.
        /// </summary>
        public object Clone()
        {
            return new AttackSetTypeId(Value);
        }

        /// <summary>
        /// Pads the fields to widths 3, 3 and 5. Upper and Middle are at most 255 and Lower is at
        /// most 65535, so no field overflows its width. The text is therefore always 13 characters,
        /// with underscores at indexes 3 and 7.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:000}_{1:000}_{2:00000}",
                                 Upper, Middle, Lower);
        }

        /// <summary>
        /// Any instance sorts after null, because a null argument returns 1. Otherwise the packed
        /// values are compared as unsigned numbers. Because Upper holds the highest bits, this
        /// orders by Upper, then Middle, then Lower.
        /// </summary>
        public int CompareTo(AttackSetTypeId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        /// <summary>
        /// Null counts as the smallest value: null &lt; instance is true, and null &lt; null is
        /// false. When x is set, CompareTo handles a null y by reporting x as greater.
        /// </summary>
        public static bool operator < (AttackSetTypeId x, AttackSetTypeId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        /// <summary>
        /// A null x makes the result true even when y is also null. This matches null being the
        /// smallest value.
        /// </summary>
        public static bool operator <= (AttackSetTypeId x, AttackSetTypeId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Evaluated as y &lt; x so that CompareTo always runs on a non-null receiver. If x is
        /// null, y.CompareTo(null) returns 1 and the result is false. If y is null, the result is
        /// true only for a non-null x.
        /// </summary>
        public static bool operator > (AttackSetTypeId x, AttackSetTypeId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        /// <summary>
        /// Mirrors &lt;=: a null y is at most any x, so the result is true. Otherwise
        /// y.CompareTo(x) decides, and that call handles a null x.
        /// </summary>
        public static bool operator >= (AttackSetTypeId x, AttackSetTypeId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        /// <summary>
        /// Hashing by Value keeps the hash in step with Equals. Two instances with the same packing
        /// therefore land in the same dictionary bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// The as cast turns a null argument or an object of another type into null, and the typed
        /// Equals returns false for null.
        /// </summary>
        public override bool Equals(object o)
        {
            return Equals(o as AttackSetTypeId);
        }

        /// <summary>
        /// Returns false for a null argument, even though == treats two nulls as equal. Calling
        /// this method needs a non-null receiver.
        /// </summary>
        public bool Equals(AttackSetTypeId o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        /// <summary>
        /// The reference check comes first, so the same instance, or two nulls, gives true. A
        /// single null makes the pair unequal.
        /// </summary>
        public static bool operator == (AttackSetTypeId x, AttackSetTypeId y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (AttackSetTypeId x, AttackSetTypeId y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Keeps all 32 raw bits as they are, unlike the three-part constructor, which masks each
        /// part.
        /// </summary>
        public static explicit operator AttackSetTypeId(uint x)
        {
            return new AttackSetTypeId(x);
        }

        /// <summary>
        /// Reads Value directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static explicit operator uint(AttackSetTypeId x)
        {
            return x.Value;
        }

        /// <summary>
        /// Each part is masked before shifting, so out-of-range parts lose their high bits instead
        /// of failing. For example, upper 256 becomes 0, and lower 65536 becomes 0.
        /// </summary>
        public AttackSetTypeId(uint upper, uint middle, uint lower)
        {
            Value = ((upper & 255u) << 24)
                  | ((middle & 255u) << 16)
                  | (lower & 65535u);
        }

        /// <summary>
        /// Throws FormatException whenever TryParse returns false, including for a null id.
        /// </summary>
        public static AttackSetTypeId Parse(string id)
        {
            AttackSetTypeId result;
            // result stays null on every failing path of TryParse, so it is returned only after a
            // successful parse.
            if (!TryParse(id, out result))
            {
                throw new System.FormatException("too large values");
            }
            return result;
        }

        /// <summary>
        /// Accepts only the layout that ToString produces: three characters, an underscore, three
        /// characters, an underscore and five characters. Every false return leaves result null.
        /// </summary>
        public static bool TryParse(string id, out AttackSetTypeId result)
        {
            result = null;
            // A null id returns false here, before its Length is read.
            if (id == null || id.Length != 13)
            {
                return false;
            }
            // The length check above guarantees these two indexes exist. The separators are
            // checked before any digit group is parsed.
            if (id[3] != '_' || id[7] != '_')
            {
                return false;
            }
            uint upper;
            // Each group is read by StringParser.TryParse from a start index and a character
            // count. The groups are read in the order upper, middle, lower, and the first failure
            // returns false.
            if (!StringParser.TryParse(id, 0, 3, out upper))
            {
                return false;
            }
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle))
            {
                return false;
            }
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower))
            {
                return false;
            }
            // This range check is needed because the three-part constructor masks parts instead of
            // rejecting them. Without it, an upper group parsed as 300 would silently become 44
            // (300 & 255).
            if (upper > 0xff || middle > 0xff || lower > 0xffff)
            {
                return false;
            }
            result = new AttackSetTypeId(upper, middle, lower);
            return true;
        }

        public uint Upper
        {
            get
            {
                return (Value >> 24) & 255u;
            }
        }

        /// <summary>
        /// The new Upper is masked to 8 bits by the constructor, and the receiver keeps its old
        /// value. For example, SetUpper(300) gives Upper 44.
        /// </summary>
        public AttackSetTypeId SetUpper(uint value)
        {
            return new AttackSetTypeId(value,
                                       Middle,
                                       Lower);
        }

        public uint Middle
        {
            get
            {
                return (Value >> 16) & 255u;
            }
        }

        /// <summary>
        /// Middle is replaced in a copy, masked to 8 bits, and Upper and Lower are carried over
        /// unchanged.
        /// </summary>
        public AttackSetTypeId SetMiddle(uint value)
        {
            return new AttackSetTypeId(Upper,
                                       value,
                                       Lower);
        }

        /// <summary>
        /// The low 16 bits hold Lower, so this ranges from 0 to 65535.
        /// </summary>
        public uint Lower
        {
            get
            {
                return (Value >> 0) & 65535u;
            }
        }

        /// <summary>
        /// The new Lower is masked to 16 bits. For example, SetLower(70000) stores 70000 &amp;
        /// 65535 = 4464.
        /// </summary>
        public AttackSetTypeId SetLower(uint value)
        {
            return new AttackSetTypeId(Upper,
                                       Middle,
                                       value);
        }

    }

    /// <summary>
    /// Wraps a ushort, so Value ranges from 0 to 65535. This type has no arithmetic operators and
    /// no direct comparison with a raw ushort, so comparing with a number needs an explicit cast.
    /// </summary>
    public sealed class CommodityIconType : ICloneable, IComparable<CommodityIconType>, IEquatable<CommodityIconType>
    {
        public ushort Value {get; private set;}

        public CommodityIconType()
        {
            Value = 0;
        }

        public CommodityIconType(ushort x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new CommodityIconType(Value);
        }

        /// <summary>
        /// Prints the plain decimal number with no padding, unlike the fixed-width AttackSetTypeId
        /// form.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Null sorts before every instance; otherwise the order follows the numeric ushort order.
        /// </summary>
        public int CompareTo(CommodityIconType o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (CommodityIconType x, CommodityIconType y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (CommodityIconType x, CommodityIconType y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (CommodityIconType x, CommodityIconType y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (CommodityIconType x, CommodityIconType y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as CommodityIconType);
        }

        public bool Equals(CommodityIconType o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (CommodityIconType x, CommodityIconType y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (CommodityIconType x, CommodityIconType y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Each cast builds a new instance, so two casts of the same number are equal by == but are
        /// different references.
        /// </summary>
        public static explicit operator CommodityIconType(ushort x)
        {
            return new CommodityIconType(x);
        }

        /// <summary>
        /// A null argument throws NullReferenceException, because Value is read without a check.
        /// </summary>
        public static explicit operator ushort(CommodityIconType x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// Wraps a signed int, so negative values are allowed. It has its own + and -, and it has no
    /// operator that mixes it with ServerTime, so combining the two needs an explicit cast to int.
    /// </summary>
    public sealed class FloorTime : ICloneable, IComparable<FloorTime>, IEquatable<FloorTime>
    {
        public int Value {get; private set;}

        public FloorTime()
        {
            Value = 0;
        }

        public FloorTime(int x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new FloorTime(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(FloorTime o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (FloorTime x, FloorTime y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (FloorTime x, FloorTime y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (FloorTime x, FloorTime y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (FloorTime x, FloorTime y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as FloorTime);
        }

        public bool Equals(FloorTime o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (FloorTime x, FloorTime y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (FloorTime x, FloorTime y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Both operands must be non-null, because Value is read from each. The sum is computed in
        /// int; in the default unchecked context, 2147483647 + 1 wraps to -2147483648.
        /// </summary>
        public static FloorTime operator + (FloorTime x, FloorTime y)
        {
            return new FloorTime(x.Value + y.Value);
        }

        /// <summary>
        /// Returns x minus y as a new instance, so the operand order matters, and the result can be
        /// negative. For example, 3 - 5 gives -2.
        /// </summary>
        public static FloorTime operator - (FloorTime x, FloorTime y)
        {
            return new FloorTime(x.Value - y.Value);
        }

        public static explicit operator FloorTime(int x)
        {
            return new FloorTime(x);
        }

        /// <summary>
        /// A null argument throws NullReferenceException rather than yielding zero.
        /// </summary>
        public static explicit operator int(FloorTime x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// Has the same int-based shape as FloorTime but is a separate type. The compiler rejects
    /// equality, ordering or arithmetic between a ServerTime and a FloorTime.
    /// </summary>
    public sealed class ServerTime : ICloneable, IComparable<ServerTime>, IEquatable<ServerTime>
    {
        public int Value {get; private set;}

        public ServerTime()
        {
            Value = 0;
        }

        public ServerTime(int x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new ServerTime(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(ServerTime o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (ServerTime x, ServerTime y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (ServerTime x, ServerTime y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (ServerTime x, ServerTime y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (ServerTime x, ServerTime y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as ServerTime);
        }

        public bool Equals(ServerTime o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (ServerTime x, ServerTime y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (ServerTime x, ServerTime y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Adds the two raw ints into a new instance. A null operand throws NullReferenceException,
        /// and int overflow follows the usual unchecked wrap.
        /// </summary>
        public static ServerTime operator + (ServerTime x, ServerTime y)
        {
            return new ServerTime(x.Value + y.Value);
        }

        /// <summary>
        /// Subtracts y from x, so a later time minus an earlier time is positive. For example, 120
        /// - 100 gives 20.
        /// </summary>
        public static ServerTime operator - (ServerTime x, ServerTime y)
        {
            return new ServerTime(x.Value - y.Value);
        }

        public static explicit operator ServerTime(int x)
        {
            return new ServerTime(x);
        }

        public static explicit operator int(ServerTime x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// Wraps a long, so the range is far wider than the int-based time types. Arithmetic and
    /// comparisons work in 64 bits.
    /// </summary>
    public sealed class MilliSeconds : ICloneable, IComparable<MilliSeconds>, IEquatable<MilliSeconds>
    {
        public long Value {get; private set;}

        public MilliSeconds()
        {
            Value = 0;
        }

        public MilliSeconds(long x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new MilliSeconds(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(MilliSeconds o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (MilliSeconds x, MilliSeconds y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (MilliSeconds x, MilliSeconds y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (MilliSeconds x, MilliSeconds y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (MilliSeconds x, MilliSeconds y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as MilliSeconds);
        }

        public bool Equals(MilliSeconds o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (MilliSeconds x, MilliSeconds y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (MilliSeconds x, MilliSeconds y)
        {
            return !(x == y);
        }

        /// <summary>
        /// The sum is computed in long and returned as a new instance. A null operand throws
        /// NullReferenceException.
        /// </summary>
        public static MilliSeconds operator + (MilliSeconds x, MilliSeconds y)
        {
            return new MilliSeconds(x.Value + y.Value);
        }

        /// <summary>
        /// Gives a signed difference. For example, 1500 - 2000 yields -500 rather than failing.
        /// </summary>
        public static MilliSeconds operator - (MilliSeconds x, MilliSeconds y)
        {
            return new MilliSeconds(x.Value - y.Value);
        }

        public static explicit operator MilliSeconds(long x)
        {
            return new MilliSeconds(x);
        }

        public static explicit operator long(MilliSeconds x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// Wraps a ulong and also implements IEquatable&lt;ulong&gt;. An instance can therefore be
    /// tested against a raw number without a cast.
    /// </summary>
    public sealed class PaymentProcessUID : ICloneable, IComparable<PaymentProcessUID>, IEquatable<PaymentProcessUID>, IEquatable<ulong>
    {
        public ulong Value {get; private set;}

        public PaymentProcessUID()
        {
            Value = 0;
        }

        public PaymentProcessUID(ulong x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new PaymentProcessUID(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(PaymentProcessUID o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (PaymentProcessUID x, PaymentProcessUID y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (PaymentProcessUID x, PaymentProcessUID y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (PaymentProcessUID x, PaymentProcessUID y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (PaymentProcessUID x, PaymentProcessUID y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as PaymentProcessUID);
        }

        public bool Equals(PaymentProcessUID o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (PaymentProcessUID x, PaymentProcessUID y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (PaymentProcessUID x, PaymentProcessUID y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Compares against a raw ulong and needs a non-null receiver. For example, an instance
        /// with Value 5 returns true for 5.
        /// </summary>
        public bool Equals(ulong x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null wrapper never equals any raw number. So == returns false for it, and the matching
        /// != returns true.
        /// </summary>
        public static bool operator == (PaymentProcessUID x, ulong y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value == y;
            }
            return false;
        }

        public static bool operator != (PaymentProcessUID x, ulong y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Mirrors the wrapper-first operator so that the raw value can be written on either side
        /// of ==.
        /// </summary>
        public static bool operator == (ulong x, PaymentProcessUID y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x == y.Value;
            }
            return false;
        }

        public static bool operator != (ulong x, PaymentProcessUID y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Any ulong, including 0, produces a non-null instance. A zero value is therefore distinct
        /// from a null reference.
        /// </summary>
        public static explicit operator PaymentProcessUID(ulong x)
        {
            return new PaymentProcessUID(x);
        }

        public static explicit operator ulong(PaymentProcessUID x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// Has the same ulong shape and raw-number comparisons as PaymentProcessUID, but is a separate
    /// type. The compiler rejects comparisons between the two types.
    /// </summary>
    public sealed class PaymentItemId : ICloneable, IComparable<PaymentItemId>, IEquatable<PaymentItemId>, IEquatable<ulong>
    {
        public ulong Value {get; private set;}

        public PaymentItemId()
        {
            Value = 0;
        }

        public PaymentItemId(ulong x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new PaymentItemId(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(PaymentItemId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (PaymentItemId x, PaymentItemId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (PaymentItemId x, PaymentItemId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (PaymentItemId x, PaymentItemId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (PaymentItemId x, PaymentItemId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as PaymentItemId);
        }

        public bool Equals(PaymentItemId o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (PaymentItemId x, PaymentItemId y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (PaymentItemId x, PaymentItemId y)
        {
            return !(x == y);
        }

        public bool Equals(ulong x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null wrapper compares unequal to every raw ulong. Otherwise the raw values are
        /// compared numerically.
        /// </summary>
        public static bool operator == (PaymentItemId x, ulong y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value == y;
            }
            return false;
        }

        public static bool operator != (PaymentItemId x, ulong y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Lets the raw ulong appear on the left. The result is false whenever the wrapper is null.
        /// </summary>
        public static bool operator == (ulong x, PaymentItemId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x == y.Value;
            }
            return false;
        }

        public static bool operator != (ulong x, PaymentItemId y)
        {
            return !(x == y);
        }

        public static explicit operator PaymentItemId(ulong x)
        {
            return new PaymentItemId(x);
        }

        public static explicit operator ulong(PaymentItemId x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// 購買履歴サーロゲートキー
    /// </summary>    
    public sealed class PurchaseLogSurrogateKey : ICloneable, IComparable<PurchaseLogSurrogateKey>, IEquatable<PurchaseLogSurrogateKey>, IEquatable<uint>
    {
        /// <summary>
        /// Holds a uint, and any value is stored unchecked. Ordering, hashing and equality all
        /// follow this number.
        /// </summary>
        public uint Value {get; private set;}

        public PurchaseLogSurrogateKey()
        {
            Value = 0;
        }

        public PurchaseLogSurrogateKey(uint x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new PurchaseLogSurrogateKey(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(PurchaseLogSurrogateKey o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as PurchaseLogSurrogateKey);
        }

        public bool Equals(PurchaseLogSurrogateKey o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (PurchaseLogSurrogateKey x, PurchaseLogSurrogateKey y)
        {
            return !(x == y);
        }

        public bool Equals(uint x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// Compares the stored uint with a raw uint. A null wrapper is unequal to every number,
        /// including 0.
        /// </summary>
        public static bool operator == (PurchaseLogSurrogateKey x, uint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value == y;
            }
            return false;
        }

        public static bool operator != (PurchaseLogSurrogateKey x, uint y)
        {
            return !(x == y);
        }

        public static bool operator == (uint x, PurchaseLogSurrogateKey y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x == y.Value;
            }
            return false;
        }

        public static bool operator != (uint x, PurchaseLogSurrogateKey y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Builds a new instance for any uint, so a cast value can be used as a dictionary key
        /// alongside constructed ones.
        /// </summary>
        public static explicit operator PurchaseLogSurrogateKey(uint x)
        {
            return new PurchaseLogSurrogateKey(x);
        }

        public static explicit operator uint(PurchaseLogSurrogateKey x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// 購入時取得オーダーID
    /// </summary>    
    public sealed class PurchaseOrderId : ICloneable, IComparable<PurchaseOrderId>, IEquatable<PurchaseOrderId>, IEquatable<string>
    {
        /// <summary>
        /// Unlike the numeric wrappers, this Value can be null: the parameterless constructor
        /// leaves it null, and the string constructor stores its argument unchecked.
        /// </summary>
        public string Value {get; private set;}

        public PurchaseOrderId()
        {
            Value = null;
        }

        public PurchaseOrderId(string x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new PurchaseOrderId(Value);
        }

        /// <summary>
        /// Calls a method on Value, so it throws NullReferenceException when Value is null.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(PurchaseOrderId o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            // Uses string.CompareTo, which compares with the current culture, while Equals and ==
            // compare ordinally. This call throws when this Value is null. A null o.Value sorts
            // first, because any string compares greater than null.
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (PurchaseOrderId x, PurchaseOrderId y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (PurchaseOrderId x, PurchaseOrderId y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (PurchaseOrderId x, PurchaseOrderId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (PurchaseOrderId x, PurchaseOrderId y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            // Hashes the string, so it throws NullReferenceException when Value is null.
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as PurchaseOrderId);
        }

        public bool Equals(PurchaseOrderId o)
        {
            if (!ReferenceEquals(o, null))
            {
                // Compares ordinally and case-sensitively. It throws when this instance's Value is
                // null, even when o.Value is also null.
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (PurchaseOrderId x, PurchaseOrderId y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                // Uses string ==, which accepts nulls. Two instances that both hold a null Value
                // are therefore equal here.
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (PurchaseOrderId x, PurchaseOrderId y)
        {
            return !(x == y);
        }

        public bool Equals(string x)
        {
            // Compares ordinally against a raw string. It throws when Value is null, and it
            // returns false for a null argument when Value is set.
            return Value.Equals(x);
        }

        public static bool operator == (PurchaseOrderId x, string y)
        {
            if (!ReferenceEquals(x, null))
            {
                // A null wrapper is unequal to every string, including a null string. A set
                // wrapper uses string ==, so both null Values compare equal.
                return x.Value == y;
            }
            return false;
        }

        public static bool operator != (PurchaseOrderId x, string y)
        {
            return !(x == y);
        }

        public static bool operator == (string x, PurchaseOrderId y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x == y.Value;
            }
            return false;
        }

        public static bool operator != (string x, PurchaseOrderId y)
        {
            return !(x == y);
        }

        /// <summary>
        /// A null string produces an instance whose Value is null, not a null reference.
        /// </summary>
        public static explicit operator PurchaseOrderId(string x)
        {
            return new PurchaseOrderId(x);
        }

        /// <summary>
        /// A null reference throws NullReferenceException, while an instance holding a null Value
        /// returns null.
        /// </summary>
        public static explicit operator string(PurchaseOrderId x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// バーチャルラブポイント
    /// </summary>    
    public sealed class VLPoint : ICloneable, IComparable<VLPoint>, IEquatable<VLPoint>, IEquatable<int>
    {
        /// <summary>
        /// Wraps a signed int. It combines the arithmetic operators of the point types with direct
        /// equality against a raw int.
        /// </summary>
        public int Value {get; private set;}

        public VLPoint()
        {
            Value = 0;
        }

        public VLPoint(int x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new VLPoint(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(VLPoint o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (VLPoint x, VLPoint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (VLPoint x, VLPoint y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (VLPoint x, VLPoint y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (VLPoint x, VLPoint y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as VLPoint);
        }

        public bool Equals(VLPoint o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (VLPoint x, VLPoint y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (VLPoint x, VLPoint y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Tests the stored int against a raw int. For example, an instance with Value 10 returns
        /// true for 10.
        /// </summary>
        public bool Equals(int x)
        {
            return Value.Equals(x);
        }

        /// <summary>
        /// A null wrapper is unequal to every int, including 0. A null point is therefore not
        /// treated as zero points.
        /// </summary>
        public static bool operator == (VLPoint x, int y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.Value == y;
            }
            return false;
        }

        public static bool operator != (VLPoint x, int y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Mirrors the wrapper-first form so that the raw int can be written on the left.
        /// </summary>
        public static bool operator == (int x, VLPoint y)
        {
            if (!ReferenceEquals(y, null))
            {
                return x == y.Value;
            }
            return false;
        }

        public static bool operator != (int x, VLPoint y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Adds the two values into a new instance. Both operands must be non-null, and an int
        /// overflow wraps in the default unchecked context.
        /// </summary>
        public static VLPoint operator + (VLPoint x, VLPoint y)
        {
            return new VLPoint(x.Value + y.Value);
        }

        /// <summary>
        /// Computes x minus y, and the result is not clamped at zero. For example, 5 - 8 gives -3.
        /// </summary>
        public static VLPoint operator - (VLPoint x, VLPoint y)
        {
            return new VLPoint(x.Value - y.Value);
        }

        public static explicit operator VLPoint(int x)
        {
            return new VLPoint(x);
        }

        public static explicit operator int(VLPoint x)
        {
            return x.Value;
        }

    }

    /// <summary>
    /// 挨拶行為でもらえるポイント(ラブキャス挨拶機能によってもらえるJCP)
    /// </summary>    
    public sealed class GreetingPoint : ICloneable, IComparable<GreetingPoint>, IEquatable<GreetingPoint>
    {
        /// <summary>
        /// Wraps a signed int with + and -, like VLPoint, but has no direct comparison with a raw
        /// int, so tests against a number need an explicit cast.
        /// </summary>
        public int Value {get; private set;}

        public GreetingPoint()
        {
            Value = 0;
        }

        public GreetingPoint(int x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new GreetingPoint(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public int CompareTo(GreetingPoint o)
        {
            if (ReferenceEquals(o, null))
            {
                return 1;
            }
            return Value.CompareTo(o.Value);
        }

        public static bool operator < (GreetingPoint x, GreetingPoint y)
        {
            if (!ReferenceEquals(x, null))
            {
                return x.CompareTo(y) < 0;
            }
            return !ReferenceEquals(y, null);
        }

        public static bool operator <= (GreetingPoint x, GreetingPoint y)
        {
            if (ReferenceEquals(x, null))
            {
                return true;
            }
            return x.CompareTo(y) <= 0;
        }

        public static bool operator > (GreetingPoint x, GreetingPoint y)
        {
            if (!ReferenceEquals(y, null))
            {
                return y.CompareTo(x) < 0;
            }
            return !ReferenceEquals(x, null);
        }

        public static bool operator >= (GreetingPoint x, GreetingPoint y)
        {
            if (ReferenceEquals(y, null))
            {
                return true;
            }
            return y.CompareTo(x) <= 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as GreetingPoint);
        }

        public bool Equals(GreetingPoint o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator == (GreetingPoint x, GreetingPoint y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (!ReferenceEquals(x, null) && !ReferenceEquals(y, null))
            {
                return x.Value == y.Value;
            }
            return false;
        }

        public static bool operator != (GreetingPoint x, GreetingPoint y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Sums the two values into a new instance. A null operand throws NullReferenceException.
        /// </summary>
        public static GreetingPoint operator + (GreetingPoint x, GreetingPoint y)
        {
            return new GreetingPoint(x.Value + y.Value);
        }

        /// <summary>
        /// Returns x minus y with no lower bound, so the result can go negative.
        /// </summary>
        public static GreetingPoint operator - (GreetingPoint x, GreetingPoint y)
        {
            return new GreetingPoint(x.Value - y.Value);
        }

        public static explicit operator GreetingPoint(int x)
        {
            return new GreetingPoint(x);
        }

        /// <summary>
        /// Reads Value directly, so a null argument throws NullReferenceException instead of giving
        /// 0.
        /// </summary>
        public static explicit operator int(GreetingPoint x)
        {
            return x.Value;
        }

    }
}
