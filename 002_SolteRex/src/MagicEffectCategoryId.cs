using System;

namespace SolteRex
{
	/// <summary>
	/// 魔法効果カテゴリID
	/// </summary>
	public sealed class MagicEffectCategoryId : ICloneable, IComparable<MagicEffectCategoryId>, IEquatable<MagicEffectCategoryId>, IEquatable<uint>
	{
		/// <summary>
		/// The encoded integral value.
		/// </summary>
		public uint Value { get; private set; }

		/// <summary>
		/// Initializes a new instance of <see cref="MagicEffectCategoryId"/>
		/// with the default value.
		/// </summary>
		public MagicEffectCategoryId()
		{
			Value = 0;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MagicEffectCategoryId"/>
		/// with the specified encoded value.
		/// </summary>
		/// <param name="x">
		/// The encoded value.
		/// </param>
		public MagicEffectCategoryId(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new MagicEffectCategoryId(Value);
		}

		public override string ToString()
		{
			// Each part fits its field width (255, 255, 65535), so the result is always 13
			// characters in TryParse's layout.
			return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}

		public int CompareTo(MagicEffectCategoryId o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			// Upper is in the top byte, so numeric comparison of Value matches ordering by Upper,
			// Middle, Lower.
			return Value.CompareTo(o.Value);
		}

		public static bool operator <(MagicEffectCategoryId x, MagicEffectCategoryId y)
		{
			// Null counts as the lowest value in all four ordering operators.
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(MagicEffectCategoryId x, MagicEffectCategoryId y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(MagicEffectCategoryId x, MagicEffectCategoryId y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		public static bool operator >=(MagicEffectCategoryId x, MagicEffectCategoryId y)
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
			// as gives null for a boxed uint, so Equals(object) is false there. Equals(uint)
			// compares with numbers.
			return Equals(o as MagicEffectCategoryId);
		}

		public bool Equals(MagicEffectCategoryId o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		public static bool operator ==(MagicEffectCategoryId x, MagicEffectCategoryId y)
		{
			// Two nulls are equal; a null and an instance never are.
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(MagicEffectCategoryId x, MagicEffectCategoryId y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return Value.Equals(x);
		}

		public static bool operator ==(MagicEffectCategoryId x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(MagicEffectCategoryId x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, MagicEffectCategoryId y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(uint x, MagicEffectCategoryId y)
		{
			return !(x == y);
		}

		#region Casting

		/// <summary>
		/// Casts a specified 32-bit integer into <see cref="MagicEffectCategoryId"/>.
		/// </summary>
		public static explicit operator MagicEffectCategoryId(uint x)
		{
			return new MagicEffectCategoryId(x);
		}

		/// <summary>
		/// Casts a specified <see cref="MagicEffectCategoryId"/> into 32-bit integer.
		/// </summary>
		public static explicit operator uint(MagicEffectCategoryId x)
		{
			return x.Value;
		}

		#endregion

		#region properties

		/// <summary>
		/// Packs three parts into one uint. Only the low 8, 8 and 16 bits of upper, middle and
		/// lower survive.
		/// </summary>
		public MagicEffectCategoryId(uint upper, uint middle, uint lower)
		{
			// Example: (255, 0, 65535) gives 4278255615, printed 255_000_65535. A middle of 256
			// would be stored as 0.
			Value = ((upper & ((1 << 8) - 1)) << 24)
				| ((middle & ((1 << 8) - 1)) << 16)
				| (lower & ((1 << 16) - 1));
		}

		/// <summary>
		/// Parses a Magic effect category ID from the specified string.
		/// </summary>
		/// <param name="id">
		/// The string in the form of <c>"nnn_nnn_nnnnn".</c>
		/// </param>
		public static MagicEffectCategoryId Parse(string id)
		{
			MagicEffectCategoryId x;
			if (!TryParse(id, out x)) {
				// Any TryParse failure ends here as a FormatException.
				throw new FormatException("too large values");
			}
			return x;
		}

		/// <summary>
		/// Tries to parse the specified string as Magic effect category ID.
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
		public static bool TryParse(string id, out MagicEffectCategoryId result)
		{
			result = null;
			// Expected layout: three digits, '_', three digits, '_', five digits. A null id returns
			// false here.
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
			result = new MagicEffectCategoryId(a, b, c);
			return true;
		}

		/// <summary>
		/// Gets the upper part of this id.
		/// </summary>
		public uint Upper
		{
			get
			{
				return (Value >> 24) & ((1u << 8) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="MagicEffectCategoryId"/>
		/// with the specified <see cref="Upper"/> value.
		/// </summary>
		public MagicEffectCategoryId SetUpper(uint value)
		{
			return new MagicEffectCategoryId(value, Middle, Lower);
		}

		/// <summary>
		/// Gets the middle part of this id.
		/// </summary>
		public uint Middle
		{
			get
			{
				// Bits 16-23 of Value.
				return (Value >> 16) & ((1u << 8) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="MagicEffectCategoryId"/>
		/// with the specified <see cref="Middle"/> value.
		/// </summary>
		public MagicEffectCategoryId SetMiddle(uint value)
		{
			return new MagicEffectCategoryId(Upper, value, Lower);
		}

		/// <summary>
		/// Gets the lower part of this id.
		/// </summary>
		public uint Lower
		{
			get
			{
				return Value & ((1u << 16) - 1);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="MagicEffectCategoryId"/>
		/// with the specified <see cref="Lower"/> value.
		/// </summary>
		public MagicEffectCategoryId SetLower(uint value)
		{
			// value keeps only its low 16 bits, so SetLower(65536) yields Lower 0.
			return new MagicEffectCategoryId(Upper, Middle, value);
		}

		#endregion
	}
}
