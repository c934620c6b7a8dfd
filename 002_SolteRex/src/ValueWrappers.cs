/*
 * Wraps single raw values (uint, int, sbyte or string) in immutable sealed classes, and converting
 * to or from the raw type always needs an explicit cast. Every wrapper orders, hashes and tests
 * equality by its Value alone. A null reference sorts below any instance and equals only another
 * null. DungeonId also packs three numbers into its uint and converts to and from a fixed text
 * form. SkillPoint and SkillLevel add arithmetic and comparisons against raw numbers. Arithmetic
 * operators and the Set methods return new instances rather than changing one.
 */
using System;

// Id and value wrappers, in the form of the existing ones (AccountUID.cs, GemId.cs; DungeonId is a
// three-part id like MapId; SkillPoint and SkillLevel add and subtract like GuildPoint).
namespace SolteRex
{
	public sealed partial class DungeonId : ICloneable, IComparable<DungeonId>, IEquatable<DungeonId>
	{
		/// <summary>
		/// Only constructors set this, so an instance never changes after it is built.
		/// </summary>
		public uint Value { get; private set; }
		public DungeonId() { Value = 0; }
		public DungeonId(uint x) { Value = x; }
		/// <summary>
		/// Returns a new wrapper with the same Value, typed as object.
		/// </summary>
		public object Clone() { return new DungeonId(Value); }
		/// <summary>
		/// Prints the three packed parts as zero-padded groups of 3, 3 and 5 digits, for example
		/// 001_002_00003, which is exactly the shape TryParse accepts.
		/// </summary>
		public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		/// <summary>
		/// Comparing the packed Value orders by Upper, then Middle, then Lower, because each part
		/// sits in higher bits than the next. Any instance sorts above null.
		/// </summary>
		public int CompareTo(DungeonId o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		/// <summary>
		/// A null left side is less than any instance but not less than another null, which puts
		/// null lowest in the order.
		/// </summary>
		public static bool operator <(DungeonId x, DungeonId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		/// <summary>
		/// A null left side is at most anything, including null. A null right side with a non-null
		/// left side gives false, because CompareTo returns 1.
		/// </summary>
		public static bool operator <=(DungeonId x, DungeonId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		/// <summary>
		/// Built from the opposite operator with the sides swapped, so the null rules carry over: x
		/// &gt; null is true for any instance x, and null &gt; y is always false.
		/// </summary>
		public static bool operator >(DungeonId x, DungeonId y) { return y < x; }
		public static bool operator >=(DungeonId x, DungeonId y) { return y <= x; }
		/// <summary>
		/// Hash and equality both read only Value, so equal ids share a hash, as dictionary keys
		/// need.
		/// </summary>
		public override int GetHashCode() { return Value.GetHashCode(); }
		/// <summary>
		/// Objects of any other type, and null, become null through the as cast and compare
		/// unequal.
		/// </summary>
		public override bool Equals(object o) { return Equals(o as DungeonId); }
		public bool Equals(DungeonId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		/// <summary>
		/// ReferenceEquals covers two nulls and the same instance. A null on only one side is
		/// unequal.
		/// </summary>
		public static bool operator ==(DungeonId x, DungeonId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(DungeonId x, DungeonId y) { return !(x == y); }
		public static explicit operator DungeonId(uint x) { return new DungeonId(x); }
		/// <summary>
		/// Reads Value directly, so a null argument throws NullReferenceException.
		/// </summary>
		public static explicit operator uint(DungeonId x) { return x.Value; }
		/// <summary>
		/// Compares with a raw packed number. A null id equals no number, so != is then true.
		/// </summary>
		public static bool operator ==(DungeonId x, uint y) { return !ReferenceEquals(x, null) && x.Value == y; }
		public static bool operator !=(DungeonId x, uint y) { return !(x == y); }
		/// <summary>
		/// Each part is masked to its width before shifting, so oversize input loses its high bits.
		/// For example, new DungeonId(1, 2, 3) gives 0x01020003 (16908291), while an upper value of
		/// 256 becomes 0.
		/// </summary>
		public DungeonId(uint upper, uint middle, uint lower) { Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF); }
		public static DungeonId Parse(string id)
		{
			DungeonId result;
			// Every rejected input, malformed or out of range, ends in the same FormatException.
			if (!TryParse(id, out result)) throw new FormatException("too large values");
			return result;
		}
		public static bool TryParse(string id, out DungeonId result)
		{
			// result stays null on every false return.
			result = null;
			uint upper, middle, lower;
			// Needs exactly 13 characters: three digits, underscore, three digits, underscore,
			// five digits.
			if (id == null || id.Length != 13 || id[3] != '_' || id[7] != '_') return false;
			// Reads the digit groups starting at positions 0, 4 and 8, with widths 3, 3 and 5.
			if (!StringParser.TryParse(id, 0, 3, out upper) || !StringParser.TryParse(id, 4, 3, out middle) || !StringParser.TryParse(id, 8, 5, out lower)) return false;
			// Three or five digits can exceed the bit widths, so 256_000_00000 or 000_000_70000 is
			// rejected here rather than masked as the constructor would.
			if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) return false;
			result = new DungeonId(upper, middle, lower);
			return true;
		}
		/// <summary>
		/// Upper, Middle and Lower undo the constructor's packing: for Value 16908291 they return
		/// 1, 2 and 3.
		/// </summary>
		public uint Upper { get { return (Value >> 24) & 0xFF; } }
		public uint Middle { get { return (Value >> 16) & 0xFF; } }
		public uint Lower { get { return Value & 0xFFFF; } }
		/// <summary>
		/// Returns a new id and leaves this one unchanged. The new part is masked as in the
		/// constructor, so SetLower(70000) stores 4464.
		/// </summary>
		public DungeonId SetUpper(uint value) { return new DungeonId(value, Middle, Lower); }
		public DungeonId SetMiddle(uint value) { return new DungeonId(Upper, value, Lower); }
		public DungeonId SetLower(uint value) { return new DungeonId(Upper, Middle, value); }
	}

	public sealed partial class DungeonGroupId : ICloneable, IComparable<DungeonGroupId>, IEquatable<DungeonGroupId>
	{
		/// <summary>
		/// A plain uint holder with no part accessors or parsing.
		/// </summary>
		public uint Value { get; private set; }
		public DungeonGroupId() { Value = 0; }
		public DungeonGroupId(uint x) { Value = x; }
		public object Clone() { return new DungeonGroupId(Value); }
		/// <summary>
		/// Formats the same three groups as DungeonId. Value &gt;&gt; 24 needs no mask, because a
		/// uint shifted right by 24 has only 8 bits left.
		/// </summary>
		public override string ToString() { return string.Format("{0:000}_{1:000}_{2:00000}", Value >> 24, (Value >> 16) & 0xFF, Value & 0xFFFF); }
		public int CompareTo(DungeonGroupId o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(DungeonGroupId x, DungeonGroupId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(DungeonGroupId x, DungeonGroupId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(DungeonGroupId x, DungeonGroupId y) { return y < x; }
		public static bool operator >=(DungeonGroupId x, DungeonGroupId y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as DungeonGroupId); }
		public bool Equals(DungeonGroupId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(DungeonGroupId x, DungeonGroupId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(DungeonGroupId x, DungeonGroupId y) { return !(x == y); }
		public static explicit operator DungeonGroupId(uint x) { return new DungeonGroupId(x); }
		/// <summary>
		/// As with the other wrappers, converting a null reference to uint throws
		/// NullReferenceException.
		/// </summary>
		public static explicit operator uint(DungeonGroupId x) { return x.Value; }
	}

	public sealed partial class SkillPoint : ICloneable, IComparable<SkillPoint>, IEquatable<SkillPoint>
	{
		/// <summary>
		/// Signed, so negative point totals can be held and compared.
		/// </summary>
		public int Value { get; private set; }
		public SkillPoint() { Value = 0; }
		public SkillPoint(int x) { Value = x; }
		public object Clone() { return new SkillPoint(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(SkillPoint o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(SkillPoint x, SkillPoint y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(SkillPoint x, SkillPoint y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(SkillPoint x, SkillPoint y) { return y < x; }
		public static bool operator >=(SkillPoint x, SkillPoint y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as SkillPoint); }
		public bool Equals(SkillPoint o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(SkillPoint x, SkillPoint y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(SkillPoint x, SkillPoint y) { return !(x == y); }
		/// <summary>
		/// Both conversions are explicit, so a raw int needs a cast before it can be used as a
		/// SkillPoint.
		/// </summary>
		public static explicit operator SkillPoint(int x) { return new SkillPoint(x); }
		public static explicit operator int(SkillPoint x) { return x.Value; }
		/// <summary>
		/// Both operands must be non-null. Integer overflow follows the project's checked or
		/// unchecked setting.
		/// </summary>
		public static SkillPoint operator +(SkillPoint x, SkillPoint y) { return new SkillPoint(x.Value + y.Value); }
		public static SkillPoint operator -(SkillPoint x, SkillPoint y) { return new SkillPoint(x.Value - y.Value); }
		/// <summary>
		/// Returns a new instance, so p++ rebinds p, and any other reference to the old instance
		/// keeps the old value.
		/// </summary>
		public static SkillPoint operator ++(SkillPoint x) { return new SkillPoint(x.Value + 1); }
		public static SkillPoint operator --(SkillPoint x) { return new SkillPoint(x.Value - 1); }
		// against a raw count; null sorts below every number
		public static bool operator <(SkillPoint x, int y) { return ReferenceEquals(x, null) || x.Value < y; }
		public static bool operator <=(SkillPoint x, int y) { return ReferenceEquals(x, null) || x.Value <= y; }
		/// <summary>
		/// Defined as the negation of &lt;=, so a null SkillPoint is never greater than a number.
		/// new SkillPoint(5) &gt; 3 is true, and null &gt; -100 is false.
		/// </summary>
		public static bool operator >(SkillPoint x, int y) { return !(x <= y); }
		/// <summary>
		/// Likewise negates &lt;, so null &gt;= y is false for every y.
		/// </summary>
		public static bool operator >=(SkillPoint x, int y) { return !(x < y); }
	}

	public sealed partial class SkillLevel : ICloneable, IComparable<SkillLevel>, IEquatable<SkillLevel>
	{
		/// <summary>
		/// Unsigned, so a level cannot be negative.
		/// </summary>
		public uint Value { get; private set; }
		public SkillLevel() { Value = 0; }
		public SkillLevel(uint x) { Value = x; }
		public object Clone() { return new SkillLevel(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(SkillLevel o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(SkillLevel x, SkillLevel y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(SkillLevel x, SkillLevel y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(SkillLevel x, SkillLevel y) { return y < x; }
		public static bool operator >=(SkillLevel x, SkillLevel y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as SkillLevel); }
		public bool Equals(SkillLevel o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(SkillLevel x, SkillLevel y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(SkillLevel x, SkillLevel y) { return !(x == y); }
		public static explicit operator SkillLevel(uint x) { return new SkillLevel(x); }
		public static explicit operator uint(SkillLevel x) { return x.Value; }
		public static SkillLevel operator +(SkillLevel x, SkillLevel y) { return new SkillLevel(x.Value + y.Value); }
		/// <summary>
		/// Unsigned subtraction below zero wraps around in an unchecked context: 2 minus 3 gives
		/// 4294967295.
		/// </summary>
		public static SkillLevel operator -(SkillLevel x, SkillLevel y) { return new SkillLevel(x.Value - y.Value); }
		public static SkillLevel operator ++(SkillLevel x) { return new SkillLevel(x.Value + 1); }
		public static SkillLevel operator --(SkillLevel x) { return new SkillLevel(x.Value - 1); }
		// against a raw level; null sorts below every number and equals none
		public static bool operator <(SkillLevel x, uint y) { return ReferenceEquals(x, null) || x.Value < y; }
		public static bool operator <=(SkillLevel x, uint y) { return ReferenceEquals(x, null) || x.Value <= y; }
		public static bool operator >(SkillLevel x, uint y) { return !(x <= y); }
		public static bool operator >=(SkillLevel x, uint y) { return !(x < y); }
		/// <summary>
		/// A null left side simply compares unequal to any raw level, unlike the
		/// SkillLevel-to-SkillLevel ==, where two nulls are equal.
		/// </summary>
		public static bool operator ==(SkillLevel x, uint y) { return !ReferenceEquals(x, null) && x.Value == y; }
		public static bool operator !=(SkillLevel x, uint y) { return !(x == y); }
		/// <summary>
		/// Adds a raw amount directly. x must be non-null.
		/// </summary>
		public static SkillLevel operator +(SkillLevel x, uint y) { return new SkillLevel(x.Value + y); }
	}

	public sealed partial class DungeonStage : ICloneable, IComparable<DungeonStage>, IEquatable<DungeonStage>
	{
		/// <summary>
		/// Holds a stage number and defines only ordering, equality and explicit casts.
		/// </summary>
		public uint Value { get; private set; }
		public DungeonStage() { Value = 0; }
		public DungeonStage(uint x) { Value = x; }
		public object Clone() { return new DungeonStage(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(DungeonStage o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(DungeonStage x, DungeonStage y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(DungeonStage x, DungeonStage y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(DungeonStage x, DungeonStage y) { return y < x; }
		public static bool operator >=(DungeonStage x, DungeonStage y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as DungeonStage); }
		public bool Equals(DungeonStage o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(DungeonStage x, DungeonStage y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(DungeonStage x, DungeonStage y) { return !(x == y); }
		public static explicit operator DungeonStage(uint x) { return new DungeonStage(x); }
		public static explicit operator uint(DungeonStage x) { return x.Value; }
	}

	public sealed partial class BarricadeId : ICloneable, IComparable<BarricadeId>, IEquatable<BarricadeId>
	{
		/// <summary>
		/// Same shape as DungeonStage: a uint value with ordering, equality and explicit casts.
		/// </summary>
		public uint Value { get; private set; }
		public BarricadeId() { Value = 0; }
		public BarricadeId(uint x) { Value = x; }
		public object Clone() { return new BarricadeId(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(BarricadeId o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(BarricadeId x, BarricadeId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(BarricadeId x, BarricadeId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(BarricadeId x, BarricadeId y) { return y < x; }
		public static bool operator >=(BarricadeId x, BarricadeId y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as BarricadeId); }
		public bool Equals(BarricadeId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(BarricadeId x, BarricadeId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(BarricadeId x, BarricadeId y) { return !(x == y); }
		public static explicit operator BarricadeId(uint x) { return new BarricadeId(x); }
		public static explicit operator uint(BarricadeId x) { return x.Value; }
	}

	public sealed partial class PuClVLPoint : ICloneable, IComparable<PuClVLPoint>, IEquatable<PuClVLPoint>
	{
		/// <summary>
		/// A signed int with no arithmetic operators, unlike SkillPoint.
		/// </summary>
		public int Value { get; private set; }
		public PuClVLPoint() { Value = 0; }
		public PuClVLPoint(int x) { Value = x; }
		public object Clone() { return new PuClVLPoint(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(PuClVLPoint o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(PuClVLPoint x, PuClVLPoint y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClVLPoint x, PuClVLPoint y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClVLPoint x, PuClVLPoint y) { return y < x; }
		public static bool operator >=(PuClVLPoint x, PuClVLPoint y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClVLPoint); }
		public bool Equals(PuClVLPoint o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClVLPoint x, PuClVLPoint y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClVLPoint x, PuClVLPoint y) { return !(x == y); }
		public static explicit operator PuClVLPoint(int x) { return new PuClVLPoint(x); }
		public static explicit operator int(PuClVLPoint x) { return x.Value; }
	}

	public sealed partial class PuClVLPrice : ICloneable, IComparable<PuClVLPrice>, IEquatable<PuClVLPrice>
	{
		/// <summary>
		/// Unsigned, so it holds no negative amount.
		/// </summary>
		public uint Value { get; private set; }
		public PuClVLPrice() { Value = 0; }
		public PuClVLPrice(uint x) { Value = x; }
		public object Clone() { return new PuClVLPrice(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(PuClVLPrice o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(PuClVLPrice x, PuClVLPrice y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClVLPrice x, PuClVLPrice y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClVLPrice x, PuClVLPrice y) { return y < x; }
		public static bool operator >=(PuClVLPrice x, PuClVLPrice y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClVLPrice); }
		public bool Equals(PuClVLPrice o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClVLPrice x, PuClVLPrice y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClVLPrice x, PuClVLPrice y) { return !(x == y); }
		public static explicit operator PuClVLPrice(uint x) { return new PuClVLPrice(x); }
		public static explicit operator uint(PuClVLPrice x) { return x.Value; }
	}

	public sealed partial class PuClProductSurrogateKey : ICloneable, IComparable<PuClProductSurrogateKey>, IEquatable<PuClProductSurrogateKey>
	{
		/// <summary>
		/// A uint key with the shared ordering and equality rules.
		/// </summary>
		public uint Value { get; private set; }
		public PuClProductSurrogateKey() { Value = 0; }
		public PuClProductSurrogateKey(uint x) { Value = x; }
		public object Clone() { return new PuClProductSurrogateKey(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(PuClProductSurrogateKey o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return y < x; }
		public static bool operator >=(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClProductSurrogateKey); }
		public bool Equals(PuClProductSurrogateKey o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClProductSurrogateKey x, PuClProductSurrogateKey y) { return !(x == y); }
		public static explicit operator PuClProductSurrogateKey(uint x) { return new PuClProductSurrogateKey(x); }
		public static explicit operator uint(PuClProductSurrogateKey x) { return x.Value; }
	}

	public sealed partial class PuClProductId : ICloneable, IComparable<PuClProductId>, IEquatable<PuClProductId>
	{
		/// <summary>
		/// May be null, both from the parameterless constructor and when null is passed in.
		/// </summary>
		public string Value { get; private set; }
		public PuClProductId() { Value = null; }
		public PuClProductId(string x) { Value = x; }
		/// <summary>
		/// The clone shares the same string, which cannot change because strings are immutable.
		/// </summary>
		public object Clone() { return new PuClProductId(Value); }
		/// <summary>
		/// Returns Value as it is, so it can return null.
		/// </summary>
		public override string ToString() { return Value; }
		/// <summary>
		/// Ordinal comparison goes by character codes and ignores culture. A null Value sorts
		/// before any string, and two null Values compare equal.
		/// </summary>
		public int CompareTo(PuClProductId o) { return ReferenceEquals(o, null) ? 1 : string.CompareOrdinal(Value, o.Value); }
		public static bool operator <(PuClProductId x, PuClProductId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClProductId x, PuClProductId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClProductId x, PuClProductId y) { return y < x; }
		public static bool operator >=(PuClProductId x, PuClProductId y) { return y <= x; }
		/// <summary>
		/// A null Value hashes like the empty string, yet the two compare unequal, which the
		/// hashing contract allows.
		/// </summary>
		public override int GetHashCode() { return (Value ?? "").GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClProductId); }
		/// <summary>
		/// string == compares contents ordinally and treats two null Values as equal.
		/// </summary>
		public bool Equals(PuClProductId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClProductId x, PuClProductId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClProductId x, PuClProductId y) { return !(x == y); }
		public static explicit operator PuClProductId(string x) { return new PuClProductId(x); }
		public static explicit operator string(PuClProductId x) { return x.Value; }
	}

	public sealed partial class PuClOrderId : ICloneable, IComparable<PuClOrderId>, IEquatable<PuClOrderId>
	{
		/// <summary>
		/// Follows the same string rules as PuClProductId: a null Value is allowed, ordering is
		/// ordinal, and null hashes as empty.
		/// </summary>
		public string Value { get; private set; }
		public PuClOrderId() { Value = null; }
		public PuClOrderId(string x) { Value = x; }
		public object Clone() { return new PuClOrderId(Value); }
		public override string ToString() { return Value; }
		public int CompareTo(PuClOrderId o) { return ReferenceEquals(o, null) ? 1 : string.CompareOrdinal(Value, o.Value); }
		public static bool operator <(PuClOrderId x, PuClOrderId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClOrderId x, PuClOrderId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClOrderId x, PuClOrderId y) { return y < x; }
		public static bool operator >=(PuClOrderId x, PuClOrderId y) { return y <= x; }
		public override int GetHashCode() { return (Value ?? "").GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClOrderId); }
		public bool Equals(PuClOrderId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClOrderId x, PuClOrderId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClOrderId x, PuClOrderId y) { return !(x == y); }
		public static explicit operator PuClOrderId(string x) { return new PuClOrderId(x); }
		public static explicit operator string(PuClOrderId x) { return x.Value; }
	}

	public sealed partial class PuClTransactionId : ICloneable, IComparable<PuClTransactionId>, IEquatable<PuClTransactionId>
	{
		/// <summary>
		/// Same string rules again: ordinal order, with null allowed and hashed as empty.
		/// </summary>
		public string Value { get; private set; }
		public PuClTransactionId() { Value = null; }
		public PuClTransactionId(string x) { Value = x; }
		public object Clone() { return new PuClTransactionId(Value); }
		public override string ToString() { return Value; }
		public int CompareTo(PuClTransactionId o) { return ReferenceEquals(o, null) ? 1 : string.CompareOrdinal(Value, o.Value); }
		public static bool operator <(PuClTransactionId x, PuClTransactionId y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClTransactionId x, PuClTransactionId y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClTransactionId x, PuClTransactionId y) { return y < x; }
		public static bool operator >=(PuClTransactionId x, PuClTransactionId y) { return y <= x; }
		public override int GetHashCode() { return (Value ?? "").GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClTransactionId); }
		public bool Equals(PuClTransactionId o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClTransactionId x, PuClTransactionId y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClTransactionId x, PuClTransactionId y) { return !(x == y); }
		public static explicit operator PuClTransactionId(string x) { return new PuClTransactionId(x); }
		public static explicit operator string(PuClTransactionId x) { return x.Value; }
	}

	public sealed partial class PuClDeviceType : ICloneable, IComparable<PuClDeviceType>, IEquatable<PuClDeviceType>
	{
		/// <summary>
		/// Same string rules: ordinal order, with null allowed and hashed as empty.
		/// </summary>
		public string Value { get; private set; }
		public PuClDeviceType() { Value = null; }
		public PuClDeviceType(string x) { Value = x; }
		public object Clone() { return new PuClDeviceType(Value); }
		public override string ToString() { return Value; }
		public int CompareTo(PuClDeviceType o) { return ReferenceEquals(o, null) ? 1 : string.CompareOrdinal(Value, o.Value); }
		public static bool operator <(PuClDeviceType x, PuClDeviceType y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClDeviceType x, PuClDeviceType y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClDeviceType x, PuClDeviceType y) { return y < x; }
		public static bool operator >=(PuClDeviceType x, PuClDeviceType y) { return y <= x; }
		public override int GetHashCode() { return (Value ?? "").GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClDeviceType); }
		public bool Equals(PuClDeviceType o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClDeviceType x, PuClDeviceType y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClDeviceType x, PuClDeviceType y) { return !(x == y); }
		public static explicit operator PuClDeviceType(string x) { return new PuClDeviceType(x); }
		public static explicit operator string(PuClDeviceType x) { return x.Value; }
	}

	public sealed partial class PuClDeviceKind : ICloneable, IComparable<PuClDeviceKind>, IEquatable<PuClDeviceKind>
	{
		/// <summary>
		/// A signed byte, so values run from -128 to 127 and negatives order below zero.
		/// </summary>
		public sbyte Value { get; private set; }
		public PuClDeviceKind() { Value = 0; }
		public PuClDeviceKind(sbyte x) { Value = x; }
		public object Clone() { return new PuClDeviceKind(Value); }
		public override string ToString() { return Value.ToString(); }
		public int CompareTo(PuClDeviceKind o) { return ReferenceEquals(o, null) ? 1 : Value.CompareTo(o.Value); }
		public static bool operator <(PuClDeviceKind x, PuClDeviceKind y) { return ReferenceEquals(x, null) ? !ReferenceEquals(y, null) : x.CompareTo(y) < 0; }
		public static bool operator <=(PuClDeviceKind x, PuClDeviceKind y) { return ReferenceEquals(x, null) || x.CompareTo(y) <= 0; }
		public static bool operator >(PuClDeviceKind x, PuClDeviceKind y) { return y < x; }
		public static bool operator >=(PuClDeviceKind x, PuClDeviceKind y) { return y <= x; }
		public override int GetHashCode() { return Value.GetHashCode(); }
		public override bool Equals(object o) { return Equals(o as PuClDeviceKind); }
		public bool Equals(PuClDeviceKind o) { return !ReferenceEquals(o, null) && Value == o.Value; }
		public static bool operator ==(PuClDeviceKind x, PuClDeviceKind y) { return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y)); }
		public static bool operator !=(PuClDeviceKind x, PuClDeviceKind y) { return !(x == y); }
		public static explicit operator PuClDeviceKind(sbyte x) { return new PuClDeviceKind(x); }
		/// <summary>
		/// Converting back needs a non-null instance.
		/// </summary>
		public static explicit operator sbyte(PuClDeviceKind x) { return x.Value; }
	}
}
