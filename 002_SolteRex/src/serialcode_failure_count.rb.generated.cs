/*
 * Wraps a byte failure count with value equality, ordering, addition and explicit conversions to
 * and from byte. CompareTo ranks null below any instance, and the ordering operators are built on
 * it. Only + is defined, so a count can grow by another count but has no subtraction or increment
 * operator.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// serialcode_failure_count
	/// </summary>
	public sealed class SerialCodeFailureCount : ICloneable, IComparable<SerialCodeFailureCount>, IEquatable<SerialCodeFailureCount>
	{
		public byte Value{ get; private set; }

		public SerialCodeFailureCount()
		{
			this.Value = 0;
		}

		public SerialCodeFailureCount(byte x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new SerialCodeFailureCount(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public int CompareTo(SerialCodeFailureCount o)
		{
			// This uses the overloaded ==, so a null o makes any instance compare greater.
			if (o == null)
				return 1;
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			// When the right operand is null, >= is true whatever the left operand is.
			if (ReferenceEquals(y, null))
				return true;
			return !(y.CompareTo(x) > 0);
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as SerialCodeFailureCount);
		}

		public bool Equals(SerialCodeFailureCount o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			return !(x == y);
		}

		public static SerialCodeFailureCount operator +(SerialCodeFailureCount x, SerialCodeFailureCount y)
		{
			// The bytes are added as int and cast back to byte. Under C#'s default unchecked
			// context, 200 + 100 therefore gives 44 (300 - 256) rather than an error.
			return new SerialCodeFailureCount((byte)(x.Value + y.Value));
		}

		public static explicit operator SerialCodeFailureCount(byte x)
		{
			return new SerialCodeFailureCount(x);
		}

		public static explicit operator byte(SerialCodeFailureCount x)
		{
			// A null x throws NullReferenceException.
			return x.Value;
		}

	}
}
