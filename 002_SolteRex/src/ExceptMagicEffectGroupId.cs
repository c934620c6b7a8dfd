/*
 * Represents a 32-bit id packed from an 8-bit upper, an 8-bit middle and a 16-bit lower part, in
 * that order from the high bits down. Besides comparison and equality between instances, it can
 * also be compared directly with a raw UInt32 through Equals and mixed == and != operators. Parse,
 * TryParse and ToString share one underscore-separated 13-character text form. The Set methods
 * return new instances, so an existing id never changes.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class ExceptMagicEffectGroupId : ICloneable, IComparable<ExceptMagicEffectGroupId>, IEquatable<ExceptMagicEffectGroupId>, IEquatable<UInt32>
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public ExceptMagicEffectGroupId()
		{
			Value = 0;
		}

		/// <remarks/>
		public ExceptMagicEffectGroupId(UInt32 x)
		{
			// No masking happens here, so any UInt32 is accepted as the packed Value.
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			return new ExceptMagicEffectGroupId(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// For example, Value 0x00FF0001 gives 000_255_00001.
			return $"{Upper:000}_{Middle:000}_{Lower:00000}";
		}

		/// <remarks/>
		public int CompareTo(ExceptMagicEffectGroupId o)
		{
			if (ReferenceEquals(o, null)) { return 1; }
			// Comparing the whole Value sorts by upper, then middle, then lower. A null argument
			// returns 1, and the <, <=, >, >= operators likewise place null first.
			return Value.CompareTo(o.Value);
		}

		/// <remarks/>
		public static bool operator <(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return (!ReferenceEquals(x, null) ? (x.CompareTo(y) < 0) : !ReferenceEquals(y, null)); }
		/// <remarks/>
		public static bool operator <=(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return ReferenceEquals(x, null) || (x.CompareTo(y) <= 0); }
		/// <remarks/>
		public static bool operator >(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return (!ReferenceEquals(y, null) ? (y.CompareTo(x) < 0) : !ReferenceEquals(x, null)); }
		/// <remarks/>
		public static bool operator >=(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return ReferenceEquals(y, null) || (y.CompareTo(x) <= 0); }

		/// <remarks/>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		/// <remarks/>
		public override bool Equals(object o)
		{
			// A boxed UInt32 turns into null under the as cast, so Equals((object)5u) is false
			// even when Equals(5u) is true.
			return Equals(o as ExceptMagicEffectGroupId);
		}

		/// <remarks/>
		public bool Equals(ExceptMagicEffectGroupId o)
		{
			if (!ReferenceEquals(o, null))
			{
				// The == operator agrees with this for non-null pairs and also treats two nulls as
				// equal.
				return Value.Equals(o.Value);
			}
			return false;
		}

		/// <remarks/>
		public static bool operator ==(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return (ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value)); }
		/// <remarks/>
		public static bool operator !=(ExceptMagicEffectGroupId x, ExceptMagicEffectGroupId y) { return !(x == y); }

		/// <remarks/>
		public bool Equals(UInt32 x)
		{
			// Compares the packed Value with the number as it is. The mixed operators below never
			// match a null instance, so a null id == 0 is false and a null id != 0 is true.
			return Value.Equals(x);
		}

		/// <remarks/>
		public static bool operator ==(ExceptMagicEffectGroupId x, UInt32 y) { return (!ReferenceEquals(x, null) && x.Value == y); }
		/// <remarks/>
		public static bool operator !=(ExceptMagicEffectGroupId x, UInt32 y) { return !(x == y); }
		/// <remarks/>
		public static bool operator ==(UInt32 x, ExceptMagicEffectGroupId y) { return (!ReferenceEquals(y, null) && x == y.Value); }
		/// <remarks/>
		public static bool operator !=(UInt32 x, ExceptMagicEffectGroupId y) { return !(x == y); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator ExceptMagicEffectGroupId(UInt32 x) { return new ExceptMagicEffectGroupId(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(ExceptMagicEffectGroupId x) { return x.Value; }

		#region Extensions

		/// <remarks/>
		public ExceptMagicEffectGroupId(UInt32 upper, UInt32 middle, UInt32 lower)
		{
			// Each part is masked to its width before shifting, so upper 0x1FF keeps only 0xFF.
			Value = ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
		}

		/// <remarks/>
		public static ExceptMagicEffectGroupId Parse(string id)
		{
			ExceptMagicEffectGroupId retval;
			// Any TryParse failure raises FormatException, including a null or misshaped id.
			if (TryParse(id, out retval)) { return retval; }
			else { throw new FormatException("too large values"); }
		}

		/// <remarks/>
		public static bool TryParse(string id, out ExceptMagicEffectGroupId result)
		{
			// The out parameter is cleared first because it must be assigned on every return path.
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
			// The constructor would silently mask an oversized part, so values above 255, 255 and
			// 65535 are turned away here instead.
			if (upper > 0xff || middle > 0xff || lower > 0xffff) { return false; }
			result = new ExceptMagicEffectGroupId(upper, middle, lower);
			return true;
		}

		/// <remarks/>
		public UInt32 Upper { get { return (Value >> 24) & 0xff; } }

		/// <remarks/>
		public ExceptMagicEffectGroupId SetUpper(UInt32 value) { return new ExceptMagicEffectGroupId(value, Middle, Lower); }

		/// <remarks/>
		public UInt32 Middle { get { return (Value >> 16) & 0xff; } }

		/// <remarks/>
		public ExceptMagicEffectGroupId SetMiddle(UInt32 value) { return new ExceptMagicEffectGroupId(Upper, value, Lower); }

		/// <remarks/>
		public UInt32 Lower { get { return Value & 0xffff; } }

		/// <remarks/>
		public ExceptMagicEffectGroupId SetLower(UInt32 value) { return new ExceptMagicEffectGroupId(Upper, Middle, value); }

		#endregion
	}
}
