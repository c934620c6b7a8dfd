/*
 * Packs three numbers into one UInt32 id, with upper in bits 24-31, middle in bits 16-23 and lower
 * in bits 0-15, and exposes them again through the Upper, Middle and Lower properties. ToString
 * produces the 13-character text form, and TryParse or Parse reads it. Ordering, equality and
 * hashing all use the packed Value, and values never change after construction.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class LotteryGroupId : ICloneable, IComparable<LotteryGroupId>, IEquatable<LotteryGroupId>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public LotteryGroupId()
		{
			// The default id has Value 0 and prints as 000_000_00000.
			Value = 0;
		}

		/// <remarks/>
		public LotteryGroupId(UInt32 x)
		{
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			return new LotteryGroupId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Value 0x05010010 splits into upper 5, middle 1 and lower 16, so it prints as
			// 005_001_00016.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public int CompareTo(LotteryGroupId o)
		{
			if (ReferenceEquals(o, null)) { return 1; }
			// Returning 1 for null makes null sort before any id. The <, <=, >, >= operators keep
			// that rule, so two nulls are equal under <= and >=.
			return Value.CompareTo(o.Value);
		}

		/// <remarks/>
		public static bool operator <(LotteryGroupId x, LotteryGroupId y) { return (!ReferenceEquals(x, null) ? (x.CompareTo(y) < 0) : !ReferenceEquals(y, null)); }
		/// <remarks/>
		public static bool operator <=(LotteryGroupId x, LotteryGroupId y) { return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0); }
		/// <remarks/>
		public static bool operator >(LotteryGroupId x, LotteryGroupId y) { return (!ReferenceEquals(y, null) ? (y.CompareTo(x) < 0) : !ReferenceEquals(x, null)); }
		/// <remarks/>
		public static bool operator >=(LotteryGroupId x, LotteryGroupId y) { return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0); }

		/// <remarks/>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			// Objects of any other type become null under the as cast and so compare unequal.
			return Equals(o as LotteryGroupId);
		}

		/// <remarks/>
		public bool Equals(LotteryGroupId o)
		{
			if (!ReferenceEquals(o, null))
			{
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(LotteryGroupId x, LotteryGroupId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(LotteryGroupId x, LotteryGroupId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator LotteryGroupId(UInt32 x) { return new LotteryGroupId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(LotteryGroupId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public LotteryGroupId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Masking limits each part to its bit width, so an oversized part changes without
			// warning: lower 65536 becomes 0.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static LotteryGroupId Parse(string id)
		{
			LotteryGroupId retval;
			// Turns every TryParse failure into a FormatException.
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out LotteryGroupId result)
		{
			result = null;
			// A null id fails. On any failure result stays null.
			if (id == null || id.Length != 13) { return false; }
			// The length check above guarantees that indexes 3 and 7 exist, and both must hold
			// underscores.
			if (id[3] != '_' || id[7] != '_') { return false; }
			UInt32 upper;
			if (!StringParser.TryParse(id, 0, 3, out upper)) { return false; }
			UInt32 middle;
			if (!StringParser.TryParse(id, 4, 3, out middle)) { return false; }
			UInt32 lower;
			if (!StringParser.TryParse(id, 8, 5, out lower)) { return false; }
			// An oversized part is refused here before it reaches the constructor, which would
			// mask it into a different id.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new LotteryGroupId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public LotteryGroupId SetUpper(UInt32 value) { return new LotteryGroupId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public LotteryGroupId SetMiddle(UInt32 value) { return new LotteryGroupId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public LotteryGroupId SetLower(UInt32 value) { return new LotteryGroupId(Upper, Middle, value); }

		#endregion
	}
}
