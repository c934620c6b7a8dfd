/*
 * Wraps a uint level in an immutable reference type. Instances can be ordered, compared for
 * equality, and added to or subtracted from either another EvoLevel or a raw uint. Every
 * arithmetic operator and cast builds a new instance, so an existing object never changes.
 * Equality and hashing use only Value, so two instances holding the same number act as one key in
 * hash-based collections.
 */
using System;
namespace SolteRex
{
	public sealed class EvoLevel : ICloneable, IComparable<EvoLevel>, IComparable<uint>, IEquatable<EvoLevel>, IEquatable<uint>
	{
		public uint Value { get; private set; }

		public EvoLevel()
		{
			Value = 0;
		}

		public EvoLevel(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new EvoLevel(Value);
		}

		public override string ToString()
		{
			return (Value).ToString();
		}

		/// <summary>
		/// A null argument sorts below any instance, so CompareTo(null) returns 1. Otherwise the
		/// two Values compare as unsigned numbers, so level 3 against 10 gives a negative result.
		/// </summary>
		public int CompareTo(EvoLevel o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			return Value.CompareTo(o.Value);
		}

		/// <summary>
		/// Null is the smallest value here: null &lt; instance is true and null &lt; null is false.
		/// Two instances defer to CompareTo.
		/// </summary>
		public static bool operator <(EvoLevel x, EvoLevel y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(EvoLevel x, EvoLevel y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(EvoLevel x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		/// <summary>
		/// Tests y &lt;= x by swapping the operands, so a null right side makes the result true
		/// whatever x is.
		/// </summary>
		public static bool operator >=(EvoLevel x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				|| y.CompareTo(x) <= 0;
		}

		/// <summary>
		/// Compares against a raw number without wrapping it; level 5 against 7 gives a negative
		/// result.
		/// </summary>
		public int CompareTo(uint o)
		{
			return Value.CompareTo(o);
		}

		public static bool operator <(EvoLevel x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.Value.CompareTo(y) < 0;
		}

		public static bool operator <=(EvoLevel x, uint y)
		{
			return object.ReferenceEquals(x, null)
				|| x.Value.CompareTo(y) <= 0;
		}

		public static bool operator >(EvoLevel x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: y.CompareTo(x.Value) < 0;
		}

		public static bool operator >=(EvoLevel x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? (object.ReferenceEquals(y, null))
				: y.CompareTo(x.Value) <= 0;
		}

		public static bool operator <(uint x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x.CompareTo(y.Value) < 0;
		}

		public static bool operator <=(uint x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? (object.ReferenceEquals(x, null))
				: x.CompareTo(y.Value) <= 0;
		}

		public static bool operator >(uint x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.Value.CompareTo(x) < 0;
		}

		public static bool operator >=(uint x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? true
				: y.Value.CompareTo(x) <= 0;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return Equals(o as EvoLevel);
		}

		/// <summary>
		/// Equals(object) reaches this through an 'as' cast, so an object of another type arrives
		/// as null and yields false.
		/// </summary>
		public bool Equals(EvoLevel o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		/// <summary>
		/// The reference check runs first, so two nulls count as equal and never reach the Value
		/// access.
		/// </summary>
		public static bool operator ==(EvoLevel x, EvoLevel y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(EvoLevel x, EvoLevel y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return Value.Equals(x);
		}

		public static bool operator ==(EvoLevel x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(EvoLevel x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, EvoLevel y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(uint x, EvoLevel y)
		{
			return !(x == y);
		}

		/// <summary>
		/// A null operand throws NullReferenceException when its Value is read. The sum is a new
		/// instance.
		/// </summary>
		public static EvoLevel operator +(EvoLevel x, EvoLevel y)
		{
			return new EvoLevel(x.Value + y.Value);
		}

		public static EvoLevel operator +(EvoLevel x, uint y)
		{
			return new EvoLevel(x.Value + y);
		}

		public static EvoLevel operator +(uint x, EvoLevel y)
		{
			return new EvoLevel(x + y.Value);
		}

		public static EvoLevel operator -(EvoLevel x, EvoLevel y)
		{
			return new EvoLevel(x.Value - y.Value);
		}

		public static EvoLevel operator -(EvoLevel x, uint y)
		{
			// In the default unchecked context, subtracting past zero wraps; level 2 minus 3 gives
			// 4294967295.
			return new EvoLevel(x.Value - y);
		}

		public static EvoLevel operator -(uint x, EvoLevel y)
		{
			return new EvoLevel(x - y.Value);
		}


		/// <summary>
		/// Returns a new instance, so x++ rebinds the variable, and other references to the old
		/// object keep their number.
		/// </summary>
		public static EvoLevel operator ++(EvoLevel x)
		{
			return new EvoLevel(x.Value + 1u);
		}

		public static EvoLevel operator --(EvoLevel x)
		{
			return new EvoLevel(x.Value - 1u);
		}

		/// <summary>
		/// Both casts are explicit, so crossing between the wrapper and the number takes
		/// (EvoLevel)5u or (uint)level.
		/// </summary>
		public static explicit operator EvoLevel(uint x)
		{
			return new EvoLevel(x);
		}

		public static explicit operator uint(EvoLevel x)
		{
			return x.Value;
		}
	}
}
