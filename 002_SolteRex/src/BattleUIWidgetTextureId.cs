/*
 * Holds a 32-bit id split into an 8-bit upper part (bits 24-31), an 8-bit middle part (bits 16-23)
 * and a 16-bit lower part (bits 0-15). Instances cannot change after construction: the Set methods
 * rebuild through the three-part constructor and return a new object. ToString and the parse
 * methods share one 13-character layout, while comparison, equality and hashing work on the whole
 * Value.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class BattleUIWidgetTextureId : ICloneable, IComparable<BattleUIWidgetTextureId>, IEquatable<BattleUIWidgetTextureId>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public BattleUIWidgetTextureId()
		{
			Value = 0;
		}

		/// <remarks/>
		public BattleUIWidgetTextureId(UInt32 x)
		{
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			// The copy has the same Value, so it is equal to this instance under Equals and == but
			// is a different reference.
			return new BattleUIWidgetTextureId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Each part is padded to its field width. Value 0x0A000100 gives upper 10, middle 0
			// and lower 256, so the text is 010_000_00256, which TryParse reads back to the same
			// Value.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public int CompareTo(BattleUIWidgetTextureId o)
		{
			if (ReferenceEquals(o, null)) { return 1; }
			// Null counts as smallest, and the ordering operators below apply the same rule, so
			// null < id holds and null <= null holds.
			return Value.CompareTo(o.Value);
		}

		/// <remarks/>
		public static bool operator <(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return (!ReferenceEquals(x, null) ? (x.CompareTo(y) < 0) : !ReferenceEquals(y, null)); }
		/// <remarks/>
		public static bool operator <=(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0); }
		/// <remarks/>
		public static bool operator >(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return (!ReferenceEquals(y, null) ? (y.CompareTo(x) < 0) : !ReferenceEquals(x, null)); }
		/// <remarks/>
		public static bool operator >=(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0); }

		/// <remarks/>
		public override int GetHashCode()
		{
			// Hashing the same Value that Equals compares keeps equal ids in the same dictionary
			// bucket.
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			return Equals(o as BattleUIWidgetTextureId);
		}

		/// <remarks/>
		public bool Equals(BattleUIWidgetTextureId o)
		{
			if (!ReferenceEquals(o, null))
			{
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(BattleUIWidgetTextureId x, BattleUIWidgetTextureId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator BattleUIWidgetTextureId(UInt32 x) { return new BattleUIWidgetTextureId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(BattleUIWidgetTextureId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public BattleUIWidgetTextureId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Bits above each part's width are discarded, so SetLower(70000) keeps only 70000 &
			// 0xffff, which is 4464.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static BattleUIWidgetTextureId Parse(string id)
		{
			BattleUIWidgetTextureId retval;
			// Any failure from TryParse, whether a bad shape or an out-of-range part, ends in
			// FormatException.
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out BattleUIWidgetTextureId result)
		{
			// An out parameter must be assigned on every return path, so it is cleared first and
			// stays null on each early return.
			result = null;
			// A null id fails. Digits are expected at 0-2, 4-6 and 8-12.
			if (id == null || id.Length != 13) { return false; }
			if (id[3] != '_' || id[7] != '_') { return false; }
			UInt32 upper;
			if (!StringParser.TryParse(id, 0, 3, out upper)) { return false; }
			UInt32 middle;
			if (!StringParser.TryParse(id, 4, 3, out middle)) { return false; }
			UInt32 lower;
			if (!StringParser.TryParse(id, 8, 5, out lower)) { return false; }
			// A part that fits the text but not the bits, such as middle 256, is rejected here
			// rather than masked by the constructor.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new BattleUIWidgetTextureId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public BattleUIWidgetTextureId SetUpper(UInt32 value) { return new BattleUIWidgetTextureId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public BattleUIWidgetTextureId SetMiddle(UInt32 value) { return new BattleUIWidgetTextureId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public BattleUIWidgetTextureId SetLower(UInt32 value) { return new BattleUIWidgetTextureId(Upper, Middle, value); }

		#endregion
	}
}
