using System;

namespace SolteRex
{
	/// <summary>
	/// Bonus effect constraint ID.
	/// </summary>
	public sealed class BonusEffectConstraintId : ICloneable, IComparable<BonusEffectConstraintId>, IEquatable<BonusEffectConstraintId>
	{
		/// <summary>
		/// The encoded integral value.
		/// </summary>
		public uint Value { get; private set; }

		/// <summary>
		/// Initializes a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the default value.
		/// </summary>
		public BonusEffectConstraintId()
		{
			Value = 0;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the specified encoded value.
		/// </summary>
		/// <param name="x">
		/// The encoded value.
		/// </param>
		public BonusEffectConstraintId(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new BonusEffectConstraintId(Value);
		}

		public override string ToString()
		{
			// Upper and Middle never exceed 255 and Lower never exceeds 65535, so the widths 3, 3
			// and 5 always hold them. The output has the 13-character shape that TryParse accepts.
			return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}

		public int CompareTo(BonusEffectConstraintId o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			// Upper occupies the highest bits, so comparing Value orders IDs by Upper, then
			// Middle, then Lower.
			return Value.CompareTo(o.Value);
		}

		public static bool operator <(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		public static bool operator >=(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return object.ReferenceEquals(y, null)
				|| y.CompareTo(x) <= 0;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return Equals(o as BonusEffectConstraintId);
		}

		public bool Equals(BonusEffectConstraintId o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		public static bool operator ==(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(BonusEffectConstraintId x, BonusEffectConstraintId y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Casts a specified 32-bit integer into <see cref="BonusEffectConstraintId"/>.
		/// </summary>
		public static explicit operator BonusEffectConstraintId(uint x)
		{
			return new BonusEffectConstraintId(x);
		}

		/// <summary>
		/// Casts a specified <see cref="BonusEffectConstraintId"/> into 32-bit integer.
		/// </summary>
		public static explicit operator uint(BonusEffectConstraintId x)
		{
			return x.Value;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the specified three parts.
		/// </summary>
		public BonusEffectConstraintId(uint upper, uint middle, uint lower)
		{
			// Upper goes to bits 24-31, middle to bits 16-23 and lower to bits 0-15, and excess
			// high bits of each part are dropped. Example: (1, 2, 3) gives 16908291, printed as
			// 001_002_00003; an upper of 300 is stored as 44.
			Value = ((upper & ((1 << 8) - 1)) << 24)
				| ((middle & ((1 << 8) - 1)) << 16)
				| (lower & ((1 << 16) - 1));
		}

		/// <summary>
		/// Parses a bonus effect constraint ID from the specified string.
		/// </summary>
		/// <param name="id">
		/// The string in the form of <c>"nnn_nnn_nnnnn".</c>
		/// </param>
		public static BonusEffectConstraintId Parse(string id)
		{
			BonusEffectConstraintId x;
			if (!TryParse(id, out x)) {
				// Every TryParse failure, whatever its cause, surfaces as this exception.
				throw new FormatException("too large values");
			}
			return x;
		}

		/// <summary>
		/// Tries to parse the specified string as bonus effect constraint ID.
		/// </summary>
		/// <param name="id">
		/// The string in the form of <c>"nnn_nnn_nnnnn".</c>
		/// </param>
		/// <param name="result">
		/// The parsed object on success. Otherwise <c>null</c>.
		/// </param>
		/// <returns>
		/// <c>true</c> on success. Otherwise <c>false</c>.
		/// </returns>
		public static bool TryParse(string id, out BonusEffectConstraintId result)
		{
			result = null;
			// The layout is 3 digits, '_', 3 digits, '_', 5 digits, 13 characters in all. A null
			// id returns false here.
			if (id == null || id.Length != 13) {
				return false;
			}
			if (id[3] != '_' || id[7] != '_') {
				return false;
			}
			uint a;
			if (!StringParser.TryParse(id, 0, 3, out a)) {
				return false;
			}
			uint b;
			if (!StringParser.TryParse(id, 4, 3, out b)) {
				return false;
			}
			uint c;
			if (!StringParser.TryParse(id, 8, 5, out c)) {
				return false;
			}
			if (a > 0xff || b > 0xff || c > 0xffff) {
				return false;
			}
			// The constructor masks each part to its field width.
			result = new BonusEffectConstraintId(a, b, c);
			return true;
		}

		/// <summary>
		/// Gets the upper part of this id.
		/// </summary>
		public uint Upper
		{
			get
			{
				// Bits 24-31 of Value.
				return (Value >> 24) & ((1u << 8) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the specified <see cref="Upper"/> value.
		/// </summary>
		public BonusEffectConstraintId SetUpper(uint value)
		{
			// value is masked to 8 bits as in the constructor, so SetUpper(256) gives Upper 0.
			return new BonusEffectConstraintId(value, Middle, Lower);
		}

		/// <summary>
		/// Gets the middle part of this id.
		/// </summary>
		public uint Middle
		{
			get
			{
				return (Value >> 16) & ((1u << 8) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the specified <see cref="Middle"/> value.
		/// </summary>
		public BonusEffectConstraintId SetMiddle(uint value)
		{
			return new BonusEffectConstraintId(Upper, value, Lower);
		}

		/// <summary>
		/// Gets the lower part of this id.
		/// </summary>
		public uint Lower
		{
			get
			{
				// Bits 0-15 of Value.
				return Value & ((1u << 16) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="BonusEffectConstraintId"/>
		/// with the specified <see cref="Lower"/> value.
		/// </summary>
		public BonusEffectConstraintId SetLower(uint value)
		{
			return new BonusEffectConstraintId(Upper, Middle, value);
		}
	}
}
