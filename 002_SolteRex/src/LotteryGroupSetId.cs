/*
 * Holds an immutable UInt32 id made of an 8-bit upper, an 8-bit middle and a 16-bit lower part,
 * with a matching 13-character text form for ToString and TryParse. It supports equality and
 * hashing by Value but defines no ordering.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class LotteryGroupSetId : ICloneable, IEquatable<LotteryGroupSetId>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public LotteryGroupSetId()
		{
			Value = 0;
		}

		/// <remarks/>
		public LotteryGroupSetId(UInt32 x)
		{
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			return new LotteryGroupSetId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// For example, Value 0x00000001 prints as 000_000_00001.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public override int GetHashCode()
		{
			// Hashing Value matches Equals and ==, so equal ids land in the same dictionary
			// bucket.
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			// Any object that is not a LotteryGroupSetId becomes null under the as cast, so the
			// result is false.
			return Equals(o as LotteryGroupSetId);
		}

		/// <remarks/>
		public bool Equals(LotteryGroupSetId o)
		{
			if (!ReferenceEquals(o, null))
			{
				// The == operator gives the same result for two non-null ids and also calls two
				// nulls equal. Casting a null id to UInt32 throws NullReferenceException.
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(LotteryGroupSetId x, LotteryGroupSetId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(LotteryGroupSetId x, LotteryGroupSetId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator LotteryGroupSetId(UInt32 x) { return new LotteryGroupSetId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(LotteryGroupSetId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public LotteryGroupSetId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Each part is masked to its width, so SetUpper(256) yields upper 0.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static LotteryGroupSetId Parse(string id)
		{
			LotteryGroupSetId retval;
			// Any failed parse ends in FormatException.
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out LotteryGroupSetId result)
		{
			// The out parameter is cleared first so that each early return below leaves it null.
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
			// Rejecting parts above 255, 255 or 65535 keeps the constructor from masking them into
			// another id.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new LotteryGroupSetId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public LotteryGroupSetId SetUpper(UInt32 value) { return new LotteryGroupSetId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public LotteryGroupSetId SetMiddle(UInt32 value) { return new LotteryGroupSetId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public LotteryGroupSetId SetLower(UInt32 value) { return new LotteryGroupSetId(Upper, Middle, value); }

		#endregion
	}
}
