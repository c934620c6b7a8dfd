/*
 * Wraps a 32-bit number as an immutable id made of three packed parts: an 8-bit upper part in bits
 * 24-31, an 8-bit middle part in bits 16-23 and a 16-bit lower part in bits 0-15. ToString writes
 * the parts as a 13-character text, and TryParse reads the same layout back, so an id survives a
 * round trip through text. Equality, hashing and ordering all use the raw Value. The Set methods
 * build new instances instead of changing this one.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class BattleUIValueId : ICloneable, IComparable<BattleUIValueId>, IEquatable<BattleUIValueId>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public BattleUIValueId()
		{
			Value = 0;
		}

		/// <remarks/>
		public BattleUIValueId(UInt32 x)
		{
			// Stores the packed number unchanged, with no masking. The explicit cast from UInt32
			// goes through here.
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			return new BattleUIValueId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Upper and middle never exceed 255 and lower never exceeds 65535, so the padded parts
			// always fill 3, 3 and 5 digits. For example, Value 0x01020003 prints as
			// 001_002_00003.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public int CompareTo(BattleUIValueId o)
		{
			if (ReferenceEquals(o, null)) { return 1; }
			// Null ranks below any instance, and the <, <=, >, >= operators treat null the same
			// way. Because the parts sit in descending bit ranges, comparing Value orders by
			// upper, then middle, then lower.
			return Value.CompareTo(o.Value);
		}

		/// <remarks/>
		public static bool operator <(BattleUIValueId x, BattleUIValueId y) { return (!ReferenceEquals(x, null) ? (x.CompareTo(y) < 0) : !ReferenceEquals(y, null)); }
		/// <remarks/>
		public static bool operator <=(BattleUIValueId x, BattleUIValueId y) { return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0); }
		/// <remarks/>
		public static bool operator >(BattleUIValueId x, BattleUIValueId y) { return (!ReferenceEquals(y, null) ? (y.CompareTo(x) < 0) : !ReferenceEquals(x, null)); }
		/// <remarks/>
		public static bool operator >=(BattleUIValueId x, BattleUIValueId y) { return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0); }

		/// <remarks/>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			return Equals(o as BattleUIValueId);
		}

		/// <remarks/>
		public bool Equals(BattleUIValueId o)
		{
			if (!ReferenceEquals(o, null))
			{
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(BattleUIValueId x, BattleUIValueId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(BattleUIValueId x, BattleUIValueId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator BattleUIValueId(UInt32 x) { return new BattleUIValueId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(BattleUIValueId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public BattleUIValueId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Masking keeps an oversized part from spilling into its neighbour but drops its high
			// bits: upper 300 is stored as 44.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static BattleUIValueId Parse(string id)
		{
			BattleUIValueId retval;
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out BattleUIValueId result)
		{
			result = null;
			// A null id fails like any other bad format. On every failure result stays null.
			if (id == null || id.Length != 13) { return false; }
			if (id[3] != '_' || id[7] != '_') { return false; }
			UInt32 upper;
			if (!StringParser.TryParse(id, 0, 3, out upper)) { return false; }
			UInt32 middle;
			if (!StringParser.TryParse(id, 4, 3, out middle)) { return false; }
			UInt32 lower;
			if (!StringParser.TryParse(id, 8, 5, out lower)) { return false; }
			// The text fields can hold more than the bit fields, so this check rejects values that
			// the constructor would otherwise silently mask.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new BattleUIValueId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public BattleUIValueId SetUpper(UInt32 value) { return new BattleUIValueId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public BattleUIValueId SetMiddle(UInt32 value) { return new BattleUIValueId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public BattleUIValueId SetLower(UInt32 value) { return new BattleUIValueId(Upper, Middle, value); }

		#endregion
	}
}
