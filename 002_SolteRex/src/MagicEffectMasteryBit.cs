/*
 * Holds a uint bit set in an immutable reference type and combines two sets with the bitwise
 * operators. Each operator returns a new instance. Ordering treats the bits as one unsigned
 * number, and equality and hashing use that number alone, so an instance can also serve as a
 * dictionary key.
 */
using System;
namespace SolteRex
{
	public sealed class MagicEffectMasteryBit : ICloneable, IComparable<MagicEffectMasteryBit>, IEquatable<MagicEffectMasteryBit>, IEquatable<uint>
	{
		public uint Value { get; private set; }

		public MagicEffectMasteryBit()
		{
			Value = 0;
		}

		public MagicEffectMasteryBit(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new MagicEffectMasteryBit(Value);
		}

		public override string ToString()
		{
			return (Value).ToString();
		}

		/// <summary>
		/// Orders by the whole unsigned value, so a set with bit 31 on sorts after any set without
		/// it. Null sorts first, hence the 1.
		/// </summary>
		public int CompareTo(MagicEffectMasteryBit o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			return Value.CompareTo(o.Value);
		}

		public static bool operator <(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		public static bool operator >=(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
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
			return Equals(o as MagicEffectMasteryBit);
		}

		public bool Equals(MagicEffectMasteryBit o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		/// <summary>
		/// Two null references compare equal; one null and one instance never do.
		/// </summary>
		public static bool operator ==(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return Value.Equals(x);
		}

		/// <summary>
		/// A null wrapper is never equal to any number, 0 included.
		/// </summary>
		public static bool operator ==(MagicEffectMasteryBit x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(MagicEffectMasteryBit x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, MagicEffectMasteryBit y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(uint x, MagicEffectMasteryBit y)
		{
			return !(x == y);
		}


		/// <summary>
		/// Keeps only the bits on in both sets, so 6 &amp; 3 gives 2. A null operand throws
		/// NullReferenceException when its Value is read.
		/// </summary>
		public static MagicEffectMasteryBit operator &(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return new MagicEffectMasteryBit(x.Value & y.Value);
		}

		/// <summary>
		/// Takes the union of the bits, so 6 | 3 gives 7.
		/// </summary>
		public static MagicEffectMasteryBit operator |(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return new MagicEffectMasteryBit(x.Value | y.Value);
		}

		/// <summary>
		/// Keeps the bits on in exactly one side, so 6 ^ 3 gives 5. Applying the same mask twice
		/// gives back the first set.
		/// </summary>
		public static MagicEffectMasteryBit operator ^(MagicEffectMasteryBit x, MagicEffectMasteryBit y)
		{
			return new MagicEffectMasteryBit(x.Value ^ y.Value);
		}

		public static explicit operator MagicEffectMasteryBit(uint x)
		{
			return new MagicEffectMasteryBit(x);
		}

		public static explicit operator uint(MagicEffectMasteryBit x)
		{
			return x.Value;
		}
	}
}
