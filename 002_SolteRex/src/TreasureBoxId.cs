/*
 * Models an immutable id packed into one UInt32 from an 8-bit upper, an 8-bit middle and a 16-bit
 * lower part, with NoDropID as a shared instance whose Value is 0. It converts to and from a
 * 13-character text, orders and compares ids by Value, and can also be compared directly with a
 * bare UInt32. The Set methods rebuild through the three-part constructor and return new ids.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class TreasureBoxId : ICloneable, IComparable<TreasureBoxId>, IEquatable<TreasureBoxId>, IEquatable<UInt32>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public static readonly TreasureBoxId NoDropID = new TreasureBoxId();

		/// <summary>
		/// NoDropID is made by this constructor, so any id with Value 0, including one parsed from
		/// 000_000_00000, equals it under Equals and ==. The shared instance cannot be changed,
		/// because Value has a private setter and the Set methods return new objects.
		/// </summary>
		public TreasureBoxId()
		{
			Value = 0;
		}

		/// <remarks/>
		public TreasureBoxId(UInt32 x)
		{
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			// The copy equals the original by Value but is a separate reference.
			return new TreasureBoxId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Value 0x0100FFFF prints as 001_000_65535, which shows the largest lower part the
			// layout can hold.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public int CompareTo(TreasureBoxId o)
		{
			if (ReferenceEquals(o, null)) { return 1; }
			// A null argument yields 1, so null sorts before every id, and the ordering operators
			// also put null first.
			return Value.CompareTo(o.Value);
		}

		/// <remarks/>
		public static bool operator <(TreasureBoxId x, TreasureBoxId y) { return (!ReferenceEquals(x, null) ? (x.CompareTo(y) < 0) : !ReferenceEquals(y, null)); }
		/// <remarks/>
		public static bool operator <=(TreasureBoxId x, TreasureBoxId y) { return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0); }
		/// <remarks/>
		public static bool operator >(TreasureBoxId x, TreasureBoxId y) { return (!ReferenceEquals(y, null) ? (y.CompareTo(x) < 0) : !ReferenceEquals(x, null)); }
		/// <remarks/>
		public static bool operator >=(TreasureBoxId x, TreasureBoxId y) { return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0); }

		/// <remarks/>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			// A boxed UInt32 becomes null under the as cast, so this returns false even where
			// Equals(UInt32) would match.
			return Equals(o as TreasureBoxId);
		}

		/// <remarks/>
		public bool Equals(TreasureBoxId o)
		{
			if (!ReferenceEquals(o, null))
			{
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(TreasureBoxId x, TreasureBoxId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(TreasureBoxId x, TreasureBoxId y) { return !(x == y); }

		/// <remarks/>
		public bool Equals(UInt32 x)
		{
			// Compares with the raw packed number. The mixed == and != operators below never match
			// a null id, so a null id == 0 is false even though NoDropID == 0 is true.
			return Value.Equals(x);
		}

		/// <remarks/>
		public static bool operator ==(TreasureBoxId x, UInt32 y) { return (!ReferenceEquals(x, null) && x.Value == y); }
		/// <remarks/>
		public static bool operator !=(TreasureBoxId x, UInt32 y) { return !(x == y); }
		/// <remarks/>
		public static bool operator ==(UInt32 x, TreasureBoxId y) { return (!ReferenceEquals(y, null) && x == y.Value); }
		/// <remarks/>
		public static bool operator !=(UInt32 x, TreasureBoxId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator TreasureBoxId(UInt32 x) { return new TreasureBoxId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(TreasureBoxId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public TreasureBoxId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Oversized parts lose their high bits rather than spreading into other parts: lower
			// 0x1FFFF is stored as 0xFFFF.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static TreasureBoxId Parse(string id)
		{
			TreasureBoxId retval;
			// Every TryParse failure, including a wrong shape, raises FormatException.
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out TreasureBoxId result)
		{
			result = null;
			// A null id fails. On every failure result stays null.
			if (id == null || id.Length != 13) { return false; }
			if (id[3] != '_' || id[7] != '_') { return false; }
			UInt32 upper;
			if (!StringParser.TryParse(id, 0, 3, out upper)) { return false; }
			UInt32 middle;
			if (!StringParser.TryParse(id, 4, 3, out middle)) { return false; }
			UInt32 lower;
			if (!StringParser.TryParse(id, 8, 5, out lower)) { return false; }
			// The bit fields are narrower than the text allows, so this check stops a part such as
			// upper 256 from being masked into a different id.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new TreasureBoxId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public TreasureBoxId SetUpper(UInt32 value) { return new TreasureBoxId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public TreasureBoxId SetMiddle(UInt32 value) { return new TreasureBoxId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public TreasureBoxId SetLower(UInt32 value) { return new TreasureBoxId(Upper, Middle, value); }

		#endregion
	}
}
