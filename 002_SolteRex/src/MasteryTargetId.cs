using System;
namespace SolteRex
{
	/// <summary>
	/// Immutable ID packed into one uint as three parts, printed and parsed as "nnn_nnn_nnnnn".
	/// </summary>
	public sealed class MasteryTargetId : ICloneable, IComparable<MasteryTargetId>, IEquatable<MasteryTargetId>, IEquatable<uint>
	{
		/// <summary>
		/// The encoded integral value.
		/// </summary>
		public uint Value { get; private set; }

		/// <summary>
		/// Initializes a new instance of <see cref="MasteryTargetId"/>
		/// with the default value.
		/// </summary>
		public MasteryTargetId()
		{
			Value = 0;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MasteryTargetId"/>
		/// with the specified encoded value.
		/// </summary>
		/// <param name="x">
		/// The encoded value.
		/// </param>
		public MasteryTargetId(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new MasteryTargetId(Value);
		}

		public override string ToString()
		{
			// Widths 3, 3 and 5 fit the largest part values, 255, 255 and 65535. ToString
			// therefore always yields 13 characters that pass TryParse's layout checks.
			return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}

		public int CompareTo(MasteryTargetId o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			// Upper sits in the top byte, so comparing Value sorts by Upper, then Middle, then
			// Lower.
			return Value.CompareTo(o.Value);
		}

		public static bool operator <(MasteryTargetId x, MasteryTargetId y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(MasteryTargetId x, MasteryTargetId y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(MasteryTargetId x, MasteryTargetId y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		public static bool operator >=(MasteryTargetId x, MasteryTargetId y)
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
			// A boxed uint gives null through as, so this is false for it even when Equals(uint)
			// matches.
			return Equals(o as MasteryTargetId);
		}

		public bool Equals(MasteryTargetId o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		public static bool operator ==(MasteryTargetId x, MasteryTargetId y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(MasteryTargetId x, MasteryTargetId y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return Value.Equals(x);
		}

		public static bool operator ==(MasteryTargetId x, uint y)
		{
			// A null ID never equals any uint.
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(MasteryTargetId x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, MasteryTargetId y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(uint x, MasteryTargetId y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Casts a specified 32-bit integer into <see cref="MasteryTargetId"/>.
		/// </summary>
		public static explicit operator MasteryTargetId(uint x)
		{
			return new MasteryTargetId(x);
		}

		/// <summary>
		/// Casts a specified <see cref="MasteryTargetId"/> into 32-bit integer.
		/// </summary>
		public static explicit operator uint(MasteryTargetId x)
		{
			return x.Value;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MasteryTargetId"/>
		/// with the specified three parts.
		/// </summary>
		public MasteryTargetId(uint upper, uint middle, uint lower)
		{
			// Upper goes to bits 24-31, middle to bits 16-23 and lower to bits 0-15, each cut to
			// its width first. Example: (12, 34, 5678) gives 12*16777216 + 34*65536 + 5678 =
			// 203560494, printed 012_034_05678.
			Value = ((upper & ((1 << 8) - 1)) << 24)
				| ((middle & ((1 << 8) - 1)) << 16)
				| (lower & ((1 << 16) - 1));
		}

		/// <summary>
		/// Parses a Mastery target ID from the specified string.
		/// </summary>
		/// <param name="id">
		/// The string in the form of <c>"nnn_nnn_nnnnn".</c>
		/// </param>
		public static MasteryTargetId Parse(string id)
		{
			MasteryTargetId x;
			if (!TryParse(id, out x)) {
				// Raised for every TryParse failure, including a wrong layout.
				throw new FormatException("too large values");
			}
			return x;
		}

		/// <summary>
		/// Tries to parse the specified string as Mastery target ID.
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
		public static bool TryParse(string id, out MasteryTargetId result)
		{
			result = null;
			// A null id returns false here, like any other bad format.
			if (id == null || id.Length != 13) {
				return false;
			}
			// The separators must sit at positions 3 and 7.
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
			result = new MasteryTargetId(a, b, c);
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
		/// Creates a new instance of <see cref="MasteryTargetId"/>
		/// with the specified <see cref="Upper"/> value.
		/// </summary>
		public MasteryTargetId SetUpper(uint value)
		{
			// The new value is masked as in the constructor, and this instance is unchanged.
			return new MasteryTargetId(value, Middle, Lower);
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
		/// Creates a new instance of <see cref="MasteryTargetId"/>
		/// with the specified <see cref="Middle"/> value.
		/// </summary>
		public MasteryTargetId SetMiddle(uint value)
		{
			return new MasteryTargetId(Upper, value, Lower);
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
		/// Creates a new instance of <see cref="MasteryTargetId"/>
		/// with the specified <see cref="Lower"/> value.
		/// </summary>
		public MasteryTargetId SetLower(uint value)
		{
			return new MasteryTargetId(Upper, Middle, value);
		}
	}
}
