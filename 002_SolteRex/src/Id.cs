/*
 * Defines seven sealed, immutable identifier classes. Each wraps one UInt32 that packs three
 * fields: an 8-bit Upper, an 8-bit Middle and a 16-bit Lower. The packing constructor, the field
 * getters and the SetX methods convert between the packed value and its parts. ToString and
 * TryParse convert between the parts and a fixed 13-character text form, "UUU_MMM_LLLLL".
 * Equality, hashing and ordering look only at the packed value, and every operator handles null
 * explicitly. The classes share one layout; ItemSrcId and CombinationAttackId only lack the direct
 * comparisons with UInt32.
 */
using System;
using System.Diagnostics.Contracts;

namespace SolteRex
{
	#region GeneratorId
	/// <summary>
	/// Immutable: Value has a private setter that only the constructors assign, so a GeneratorId
	/// can be shared and used as a dictionary key without copying. Equality, hashing and ordering
	/// all derive from Value alone.
	/// </summary>
	public sealed class GeneratorId : ICloneable, IComparable<GeneratorId>, IEquatable<GeneratorId>, IEquatable<UInt32>
	{
		#region 基本
		/// <summary>
		/// Packed layout: bits 24 to 31 hold Upper, bits 16 to 23 hold Middle and bits 0 to 15 hold
		/// Lower. Every 32-bit value is a valid id.
		/// </summary>
		public UInt32 Value { get; private set; }
		/// <summary>
		/// Value 0 prints as "000_000_00000".
		/// </summary>
		public GeneratorId() { Value = 0U; }
		/// <summary>
		/// Takes the raw packed value as is. No masking is needed because every bit already belongs
		/// to some field.
		/// </summary>
		public GeneratorId(UInt32 x){ Value = x; }
		public Object Clone() { return new GeneratorId(Value); }
		/// <summary>
		/// For Upper 1, Middle 2 and Lower 345 this gives "001_002_00345". The widths fit the
		/// largest parts (255 and 65535), so the text is always 13 characters, which is the shape
		/// TryParse expects, and output parses back to the same Value.
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		/// <summary>
		/// A null argument returns 1, so null sorts before every instance. Comparing the whole
		/// Value orders ids by Upper first, then Middle, then Lower, because of the bit layout.
		/// </summary>
		public Int32 CompareTo(GeneratorId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		/// <summary>
		/// With x non-null, CompareTo gives the answer, and x &lt; null is false because CompareTo
		/// returns 1. With x null, the result is true only when y is non-null, so null &lt; null is
		/// false.
		/// </summary>
		public static Boolean operator <(GeneratorId x, GeneratorId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		/// <summary>
		/// A null left operand makes the result true for any y. A non-null x against a null y gives
		/// false, because CompareTo returns 1 there.
		/// </summary>
		public static Boolean operator <=(GeneratorId x, GeneratorId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		/// <summary>
		/// Mirrors operator &lt; with the operands swapped, so null &gt; anything is false and
		/// non-null &gt; null is true.
		/// </summary>
		public static Boolean operator >(GeneratorId x, GeneratorId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		/// <summary>
		/// Mirrors operator &lt;= with the operands swapped: a null right operand makes the result
		/// true.
		/// </summary>
		public static Boolean operator >=(GeneratorId x, GeneratorId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region GeneratorIdE
		/// <summary>
		/// Hashing Value keeps equal ids in the same hash bucket, as Equals requires.
		/// </summary>
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		/// <summary>
		/// The `as` cast yields null for any other type, including a boxed UInt32 or another id
		/// class holding the same Value, so those compare unequal.
		/// </summary>
		public override Boolean Equals(Object o) { return Equals(o as GeneratorId); }
		public Boolean Equals(GeneratorId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Two nulls are equal and one null is unequal. The checks run before Value is read, so
		/// null operands never dereference.
		/// </summary>
		public static Boolean operator ==(GeneratorId x, GeneratorId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(GeneratorId x, GeneratorId y){ return !(x == y); }
		/// <summary>
		/// Lets a GeneratorId be compared with a raw packed number without converting it first.
		/// </summary>
		public Boolean Equals(UInt32 x) { return Value.Equals(x); }
		/// <summary>
		/// A null id never equals any number, including 0.
		/// </summary>
		public static Boolean operator ==(GeneratorId x, UInt32 y) { return Object.ReferenceEquals(x, null)?false:(x.Value==y); }
		public static Boolean operator !=(GeneratorId x, UInt32 y) { return !(x == y); }
		public static Boolean operator ==(UInt32 x, GeneratorId y) { return Object.ReferenceEquals(y, null)?false:(x==y.Value); }
		public static Boolean operator !=(UInt32 x, GeneratorId y) { return !(x == y); }
		/// <summary>
		/// Explicit, so a plain number never becomes an id without a visible cast.
		/// </summary>
		public static explicit operator GeneratorId(UInt32 x){ return new GeneratorId(x); }
		/// <summary>
		/// Reads x.Value directly, so converting a null id throws NullReferenceException.
		/// </summary>
		public static explicit operator UInt32(GeneratorId x){ return x.Value; }
		#endregion
		#region GeneratorId complements
		/// <summary>
		/// Each part is masked before shifting, so out-of-range input is truncated silently. For
		/// example, (1, 2, 345) packs to 0x01020159 (16908633), and an upper of 300 is stored as
		/// 300 &amp; 0xFF = 44.
		/// </summary>
		public GeneratorId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		/// <summary>
		/// Every rejection from TryParse becomes the same FormatException, including null, a wrong
		/// length and a missing separator, even though the message speaks only of size.
		/// </summary>
		public static GeneratorId Parse(String id)
		{
			GeneratorId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out GeneratorId result)
		{
			// Every false return leaves result null.
			result=(GeneratorId)null;
			// 13 = three digits, separator, three digits, separator, five digits; shorter unpadded
			// forms are rejected.
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			// Each field is read by StringParser.TryParse with a start index and a character
			// count; a failure on any field rejects the whole text.
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// Three digits can reach 999 and five can reach 99999. This check rejects
			// "256_000_00000" rather than letting the constructor mask it silently to Upper 0.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new GeneratorId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		/// <summary>
		/// Shifts the field down and masks it, so the result is 0 to 255.
		/// </summary>
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		/// <summary>
		/// Returns a new id and leaves this one unchanged. The new part goes through the
		/// constructor's mask, so SetUpper(0x1FF) yields Upper 255.
		/// </summary>
		public GeneratorId SetUpper(UInt32 value){ return new GeneratorId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		/// <summary>
		/// Bits 16 to 23, giving a value from 0 to 255.
		/// </summary>
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		/// <summary>
		/// Keeps Upper and Lower from this id; a value above 255 keeps only its low 8 bits.
		/// </summary>
		public GeneratorId SetMiddle(UInt32 value) { return new GeneratorId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		/// <summary>
		/// The shift by 0 is a no-op; the 16-bit mask yields 0 to 65535.
		/// </summary>
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		/// <summary>
		/// SetLower(65536) masks to 0, giving an id whose Lower is 0.
		/// </summary>
		public GeneratorId SetLower(UInt32 value) { return new GeneratorId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region ItemSrcId
	/// <summary>
	/// Same packed layout and null rules as the other id classes, but without
	/// IEquatable&lt;UInt32&gt; or the UInt32 operators. Comparing with a number therefore needs
	/// the explicit conversion or Value.
	/// </summary>
	public sealed class ItemSrcId : ICloneable, IComparable<ItemSrcId>, IEquatable<ItemSrcId>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public ItemSrcId() { Value = 0U; }
		public ItemSrcId(UInt32 x){ Value = x; }
		public Object Clone() { return new ItemSrcId(Value); }
		/// <summary>
		/// Upper 12, Middle 0 and Lower 7 print as "012_000_00007".
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(ItemSrcId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		public static Boolean operator <(ItemSrcId x, ItemSrcId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(ItemSrcId x, ItemSrcId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		public static Boolean operator >(ItemSrcId x, ItemSrcId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(ItemSrcId x, ItemSrcId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region ItemSrcIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as ItemSrcId); }
		public Boolean Equals(ItemSrcId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Only the id-to-id overloads exist here, so an expression such as id == 5U has no
		/// matching operator.
		/// </summary>
		public static Boolean operator ==(ItemSrcId x, ItemSrcId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(ItemSrcId x, ItemSrcId y){ return !(x == y); }
		/// <summary>
		/// Together with the conversion below, this is the route between ItemSrcId and a plain
		/// UInt32.
		/// </summary>
		public static explicit operator ItemSrcId(UInt32 x){ return new ItemSrcId(x); }
		public static explicit operator UInt32(ItemSrcId x){ return x.Value; }
		#endregion
		#region ItemSrcId complements
		/// <summary>
		/// For (0, 1, 0) the value is 1 &lt;&lt; 16 = 65536.
		/// </summary>
		public ItemSrcId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static ItemSrcId Parse(String id)
		{
			ItemSrcId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out ItemSrcId result)
		{
			// The caller gets null, not a default id, when parsing fails.
			result=(ItemSrcId)null;
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// "000_300_00000" is rejected here because Middle 300 exceeds 255.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new ItemSrcId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		/// <summary>
		/// Upper is the most significant byte, so it dominates ordering.
		/// </summary>
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		public ItemSrcId SetUpper(UInt32 value){ return new ItemSrcId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		public ItemSrcId SetMiddle(UInt32 value) { return new ItemSrcId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		/// <summary>
		/// Lower occupies the low 16 bits, the same bits as Value &amp; 0xFFFF.
		/// </summary>
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		public ItemSrcId SetLower(UInt32 value) { return new ItemSrcId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region MagicEffectId
	/// <summary>
	/// Same layout as GeneratorId, including the direct equality operators against UInt32.
	/// </summary>
	public sealed class MagicEffectId : ICloneable, IComparable<MagicEffectId>, IEquatable<MagicEffectId>, IEquatable<UInt32>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public MagicEffectId() { Value = 0U; }
		public MagicEffectId(UInt32 x){ Value = x; }
		public Object Clone() { return new MagicEffectId(Value); }
		/// <summary>
		/// The largest id, 0xFFFFFFFF, prints as "255_255_65535".
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(MagicEffectId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		/// <summary>
		/// Sorting with these operators places null first, then ids by ascending Value.
		/// </summary>
		public static Boolean operator <(MagicEffectId x, MagicEffectId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(MagicEffectId x, MagicEffectId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		public static Boolean operator >(MagicEffectId x, MagicEffectId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(MagicEffectId x, MagicEffectId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region MagicEffectIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as MagicEffectId); }
		public Boolean Equals(MagicEffectId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Two distinct instances with equal Value are equal here, even though ReferenceEquals is
		/// false for them.
		/// </summary>
		public static Boolean operator ==(MagicEffectId x, MagicEffectId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(MagicEffectId x, MagicEffectId y){ return !(x == y); }
		public Boolean Equals(UInt32 x) { return Value.Equals(x); }
		public static Boolean operator ==(MagicEffectId x, UInt32 y) { return Object.ReferenceEquals(x, null)?false:(x.Value==y); }
		public static Boolean operator !=(MagicEffectId x, UInt32 y) { return !(x == y); }
		public static Boolean operator ==(UInt32 x, MagicEffectId y) { return Object.ReferenceEquals(y, null)?false:(x==y.Value); }
		public static Boolean operator !=(UInt32 x, MagicEffectId y) { return !(x == y); }
		public static explicit operator MagicEffectId(UInt32 x){ return new MagicEffectId(x); }
		public static explicit operator UInt32(MagicEffectId x){ return x.Value; }
		#endregion
		#region MagicEffectId complements
		/// <summary>
		/// A lower of 70000 is stored as 70000 &amp; 0xFFFF = 4464, so the id differs from what the
		/// caller passed.
		/// </summary>
		public MagicEffectId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static MagicEffectId Parse(String id)
		{
			MagicEffectId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out MagicEffectId result)
		{
			result=(MagicEffectId)null;
			// Leading or trailing spaces change the length, so " 001_002_00003" is rejected.
			if(id==null||id.Length!=13){ return false; }
			// "001-002-00003" fails here because only '_' is accepted at indexes 3 and 7.
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// "000_000_65536" is rejected because Lower would exceed 0xFFFF.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new MagicEffectId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		/// <summary>
		/// For Value 0x0A0B000C this yields 10.
		/// </summary>
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		public MagicEffectId SetUpper(UInt32 value){ return new MagicEffectId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		public MagicEffectId SetMiddle(UInt32 value) { return new MagicEffectId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		/// <summary>
		/// Lower is replaced while the top 16 bits are copied over.
		/// </summary>
		public MagicEffectId SetLower(UInt32 value) { return new MagicEffectId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region BonusEffectId
	/// <summary>
	/// Same layout and operators as MagicEffectId; instances of the two classes never compare equal
	/// to each other, even with the same Value.
	/// </summary>
	public sealed class BonusEffectId : ICloneable, IComparable<BonusEffectId>, IEquatable<BonusEffectId>, IEquatable<UInt32>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public BonusEffectId() { Value = 0U; }
		public BonusEffectId(UInt32 x){ Value = x; }
		public Object Clone() { return new BonusEffectId(Value); }
		/// <summary>
		/// Value 0x0A0B000C has Upper 10, Middle 11 and Lower 12, and prints as "010_011_00012".
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(BonusEffectId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		public static Boolean operator <(BonusEffectId x, BonusEffectId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(BonusEffectId x, BonusEffectId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		public static Boolean operator >(BonusEffectId x, BonusEffectId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(BonusEffectId x, BonusEffectId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region BonusEffectIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as BonusEffectId); }
		public Boolean Equals(BonusEffectId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Null checks come before Value is read, so mixed null and non-null operands are safe to
		/// compare.
		/// </summary>
		public static Boolean operator ==(BonusEffectId x, BonusEffectId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(BonusEffectId x, BonusEffectId y){ return !(x == y); }
		public Boolean Equals(UInt32 x) { return Value.Equals(x); }
		/// <summary>
		/// With Value 5, id == 5U is true; that id prints as "000_000_00005".
		/// </summary>
		public static Boolean operator ==(BonusEffectId x, UInt32 y) { return Object.ReferenceEquals(x, null)?false:(x.Value==y); }
		public static Boolean operator !=(BonusEffectId x, UInt32 y) { return !(x == y); }
		public static Boolean operator ==(UInt32 x, BonusEffectId y) { return Object.ReferenceEquals(y, null)?false:(x==y.Value); }
		public static Boolean operator !=(UInt32 x, BonusEffectId y) { return !(x == y); }
		public static explicit operator BonusEffectId(UInt32 x){ return new BonusEffectId(x); }
		public static explicit operator UInt32(BonusEffectId x){ return x.Value; }
		#endregion
		#region BonusEffectId complements
		/// <summary>
		/// Upper 255 and Middle 255 with Lower 0 give 0xFFFF0000.
		/// </summary>
		public BonusEffectId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static BonusEffectId Parse(String id)
		{
			BonusEffectId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out BonusEffectId result)
		{
			result=(BonusEffectId)null;
			// "1_2_3" has length 5 and is rejected, because unpadded text is not accepted.
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new BonusEffectId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		/// <summary>
		/// Only Upper changes; Middle and Lower are read from this instance first.
		/// </summary>
		public BonusEffectId SetUpper(UInt32 value){ return new BonusEffectId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		public BonusEffectId SetMiddle(UInt32 value) { return new BonusEffectId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		public BonusEffectId SetLower(UInt32 value) { return new BonusEffectId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region PassiveSkillId
	/// <summary>
	/// Same layout and null rules as the other id classes, with the direct comparisons against
	/// UInt32.
	/// </summary>
	public sealed class PassiveSkillId : ICloneable, IComparable<PassiveSkillId>, IEquatable<PassiveSkillId>, IEquatable<UInt32>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public PassiveSkillId() { Value = 0U; }
		public PassiveSkillId(UInt32 x){ Value = x; }
		public Object Clone() { return new PassiveSkillId(Value); }
		/// <summary>
		/// Because ToString pads every field, the printed forms of two ids sort as text in the same
		/// order as their Values.
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(PassiveSkillId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		/// <summary>
		/// (0, 255, 65535) packs to 0x00FFFFFF, which is below (1, 0, 0) = 0x01000000, so the first
		/// is less.
		/// </summary>
		public static Boolean operator <(PassiveSkillId x, PassiveSkillId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(PassiveSkillId x, PassiveSkillId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		public static Boolean operator >(PassiveSkillId x, PassiveSkillId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(PassiveSkillId x, PassiveSkillId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region PassiveSkillIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as PassiveSkillId); }
		/// <summary>
		/// A null argument returns false rather than throwing.
		/// </summary>
		public Boolean Equals(PassiveSkillId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		public static Boolean operator ==(PassiveSkillId x, PassiveSkillId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(PassiveSkillId x, PassiveSkillId y){ return !(x == y); }
		public Boolean Equals(UInt32 x) { return Value.Equals(x); }
		public static Boolean operator ==(PassiveSkillId x, UInt32 y) { return Object.ReferenceEquals(x, null)?false:(x.Value==y); }
		public static Boolean operator !=(PassiveSkillId x, UInt32 y) { return !(x == y); }
		public static Boolean operator ==(UInt32 x, PassiveSkillId y) { return Object.ReferenceEquals(y, null)?false:(x==y.Value); }
		public static Boolean operator !=(UInt32 x, PassiveSkillId y) { return !(x == y); }
		/// <summary>
		/// (PassiveSkillId)0x01000000U gives Upper 1, Middle 0 and Lower 0.
		/// </summary>
		public static explicit operator PassiveSkillId(UInt32 x){ return new PassiveSkillId(x); }
		public static explicit operator UInt32(PassiveSkillId x){ return x.Value; }
		#endregion
		#region PassiveSkillId complements
		/// <summary>
		/// Parts are combined with OR after masking, so the fields cannot overlap.
		/// </summary>
		public PassiveSkillId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static PassiveSkillId Parse(String id)
		{
			PassiveSkillId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out PassiveSkillId result)
		{
			result=(PassiveSkillId)null;
			// A null id is rejected here before any indexing.
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// Without this check, a five-digit Lower above 65535 would wrap through the
			// constructor mask.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new PassiveSkillId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		/// <summary>
		/// Produces a new instance; any references to the old id keep the old Value.
		/// </summary>
		public PassiveSkillId SetUpper(UInt32 value){ return new PassiveSkillId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		public PassiveSkillId SetMiddle(UInt32 value) { return new PassiveSkillId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		public PassiveSkillId SetLower(UInt32 value) { return new PassiveSkillId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region AbnormalStateId
	/// <summary>
	/// Same layout and operators as GeneratorId; nothing here mutates an instance after
	/// construction.
	/// </summary>
	public sealed class AbnormalStateId : ICloneable, IComparable<AbnormalStateId>, IEquatable<AbnormalStateId>, IEquatable<UInt32>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public AbnormalStateId() { Value = 0U; }
		public AbnormalStateId(UInt32 x){ Value = x; }
		public Object Clone() { return new AbnormalStateId(Value); }
		/// <summary>
		/// Middle 3 with the other parts 0 prints as "000_003_00000".
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(AbnormalStateId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		public static Boolean operator <(AbnormalStateId x, AbnormalStateId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(AbnormalStateId x, AbnormalStateId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		/// <summary>
		/// null &gt; null is false because x is null in the fallback branch.
		/// </summary>
		public static Boolean operator >(AbnormalStateId x, AbnormalStateId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(AbnormalStateId x, AbnormalStateId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region AbnormalStateIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as AbnormalStateId); }
		public Boolean Equals(AbnormalStateId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Equality agrees with Equals and GetHashCode, since all three use Value.
		/// </summary>
		public static Boolean operator ==(AbnormalStateId x, AbnormalStateId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(AbnormalStateId x, AbnormalStateId y){ return !(x == y); }
		public Boolean Equals(UInt32 x) { return Value.Equals(x); }
		public static Boolean operator ==(AbnormalStateId x, UInt32 y) { return Object.ReferenceEquals(x, null)?false:(x.Value==y); }
		public static Boolean operator !=(AbnormalStateId x, UInt32 y) { return !(x == y); }
		public static Boolean operator ==(UInt32 x, AbnormalStateId y) { return Object.ReferenceEquals(y, null)?false:(x==y.Value); }
		public static Boolean operator !=(UInt32 x, AbnormalStateId y) { return !(x == y); }
		/// <summary>
		/// The raw number is stored unmasked, so any UInt32 is accepted.
		/// </summary>
		public static explicit operator AbnormalStateId(UInt32 x){ return new AbnormalStateId(x); }
		/// <summary>
		/// Requires a non-null argument.
		/// </summary>
		public static explicit operator UInt32(AbnormalStateId x){ return x.Value; }
		#endregion
		#region AbnormalStateId complements
		/// <summary>
		/// For (2, 0, 1) the value is (2 &lt;&lt; 24) | 1 = 33554433.
		/// </summary>
		public AbnormalStateId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static AbnormalStateId Parse(String id)
		{
			AbnormalStateId r;
			// Callers that need to tell formats apart should call TryParse; this method reports
			// every failure the same way.
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out AbnormalStateId result)
		{
			result=(AbnormalStateId)null;
			// The text must be exactly 13 characters; a longer string with valid content at the
			// start is still rejected.
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// All three ranges are checked before construction, so a successful parse never relies
			// on masking.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new AbnormalStateId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		/// <summary>
		/// Reads bits 24 to 31 only.
		/// </summary>
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		public AbnormalStateId SetUpper(UInt32 value){ return new AbnormalStateId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		/// <summary>
		/// SetMiddle(256) masks to 0.
		/// </summary>
		public AbnormalStateId SetMiddle(UInt32 value) { return new AbnormalStateId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		/// <summary>
		/// Upper and Middle are read from this instance before the new id is built.
		/// </summary>
		public AbnormalStateId SetLower(UInt32 value) { return new AbnormalStateId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
	#region CombinationAttackId
	/// <summary>
	/// Like ItemSrcId, this class has no equality against UInt32, so comparisons with numbers go
	/// through the explicit conversions.
	/// </summary>
	public sealed class CombinationAttackId : ICloneable, IComparable<CombinationAttackId>, IEquatable<CombinationAttackId>
	{
		#region 基本
		public UInt32 Value { get; private set; }
		public CombinationAttackId() { Value = 0U; }
		public CombinationAttackId(UInt32 x){ Value = x; }
		public Object Clone() { return new CombinationAttackId(Value); }
		/// <summary>
		/// Value 0xFFFF and Upper and Middle 0 print as "000_000_65535".
		/// </summary>
		public override String ToString() { return String.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower); }
		public Int32 CompareTo(CombinationAttackId o){ if(Object.ReferenceEquals(o, null)) { return 1; } return Value.CompareTo(o.Value); }
		public static Boolean operator <(CombinationAttackId x, CombinationAttackId y){ return !Object.ReferenceEquals(x, null)?(x.CompareTo(y) < 0):!Object.ReferenceEquals(y, null); }
		public static Boolean operator <=(CombinationAttackId x, CombinationAttackId y){ return(Object.ReferenceEquals(x, null)) || !(x.CompareTo(y) > 0); }
		public static Boolean operator >(CombinationAttackId x, CombinationAttackId y){ return !Object.ReferenceEquals(y, null)?(y.CompareTo(x) < 0):!Object.ReferenceEquals(x, null); }
		public static Boolean operator >=(CombinationAttackId x, CombinationAttackId y){ return(Object.ReferenceEquals(y, null)) || !(y.CompareTo(x) > 0); }
		#endregion
		#region CombinationAttackIdE
		public override Int32 GetHashCode() { return Value.GetHashCode(); }
		public override Boolean Equals(Object o) { return Equals(o as CombinationAttackId); }
		public Boolean Equals(CombinationAttackId o) { if(!Object.ReferenceEquals(o, null)) { return Value.Equals(o.Value); } return false; }
		/// <summary>
		/// Both operands are checked for null before Value is compared.
		/// </summary>
		public static Boolean operator ==(CombinationAttackId x, CombinationAttackId y){ return Object.ReferenceEquals(x, y)?true:Object.ReferenceEquals(x, null)?false:Object.ReferenceEquals(y, null)?false:x.Value==y.Value; }
		public static Boolean operator !=(CombinationAttackId x, CombinationAttackId y){ return !(x == y); }
		/// <summary>
		/// Explicit conversion is the only way here to build an id from a bare number besides the
		/// constructors.
		/// </summary>
		public static explicit operator CombinationAttackId(UInt32 x){ return new CombinationAttackId(x); }
		public static explicit operator UInt32(CombinationAttackId x){ return x.Value; }
		#endregion
		#region CombinationAttackId complements
		/// <summary>
		/// Each part is masked to its field width, so (256, 0, 0) packs to 0.
		/// </summary>
		public CombinationAttackId(UInt32 upper, UInt32 middle, UInt32 lower){ Value=((upper & 0xFFU) << 24)|((middle & 0xFFU) << 16)|(lower & 0xFFFFU); }
		public static CombinationAttackId Parse(String id)
		{
			CombinationAttackId r;
			if(!TryParse(id, out r)){ throw new FormatException("too large values"); }
			return r;
		}
		public static Boolean TryParse(String id, out CombinationAttackId result)
		{
			// result stays null unless every check passes.
			result=(CombinationAttackId)null;
			if(id==null||id.Length!=13){ return false; }
			if((id[3] != '_') || (id[7] != '_')){ return false; }
			UInt32 a;
			if(!StringParser.TryParse(id, 0, 3, out a)){ return false; }
			UInt32 b;
			if(!StringParser.TryParse(id, 4, 3, out b)){ return false; }
			UInt32 c;
			if(!StringParser.TryParse(id, 8, 5, out c)){ return false; }
			// Text such as "999_000_00000" fails here, since 999 exceeds 255.
			if(a > 0xFF || b > 0xFF || c > 0xFFFF){ return false; }
			result = new CombinationAttackId(a, b, c);
			return true;
		}
		#endregion
		#region Upper
		/// <summary>
		/// The shift by 24 leaves only 8 bits in a UInt32, so the mask is kept for symmetry with
		/// the other getters.
		/// </summary>
		public UInt32 Upper{ get{ return (this.Value >> 24) & 0xFF; } }
		public CombinationAttackId SetUpper(UInt32 value){ return new CombinationAttackId((UInt32)value, this.Middle, this.Lower); }
		#endregion
		#region ユニットインデクス
		public UInt32 Middle{ get{ return (this.Value >> 16) & 0xFF; } }
		public CombinationAttackId SetMiddle(UInt32 value) { return new CombinationAttackId(this.Upper, (UInt32)value, this.Lower); }
		#endregion
		#region Lower
		public UInt32 Lower{ get{ return (this.Value >> 0) & 0xFFFF; } }
		/// <summary>
		/// SetLower(0x10001) keeps only the low 16 bits, giving Lower 1.
		/// </summary>
		public CombinationAttackId SetLower(UInt32 value) { return new CombinationAttackId(this.Upper, this.Middle, (UInt32)value); }
		#endregion
	}
	#endregion
}
