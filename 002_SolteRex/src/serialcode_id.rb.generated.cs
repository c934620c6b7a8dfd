/*
 * Wraps a ulong identifier as a distinct type with value equality, hashing on the wrapped number,
 * and explicit conversions to and from ulong. It defines no ordering or arithmetic.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// serialcode_id
	/// </summary>
	public sealed class SerialCodeId : ICloneable, IEquatable<SerialCodeId>
	{
		public ulong Value{ get; private set; }

		public SerialCodeId()
		{
			// Parameterless construction gives Value 0, which equals any other instance holding 0.
			this.Value = 0;
		}

		public SerialCodeId(ulong x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new SerialCodeId(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as SerialCodeId);
		}

		public bool Equals(SerialCodeId o)
		{
			// o == null goes to the overloaded ==, so a null o gives false.
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(SerialCodeId x, SerialCodeId y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(SerialCodeId x, SerialCodeId y)
		{
			return !(x == y);
		}

		public static explicit operator SerialCodeId(ulong x)
		{
			return new SerialCodeId(x);
		}

		public static explicit operator ulong(SerialCodeId x)
		{
			// A null x throws NullReferenceException.
			return x.Value;
		}

	}
}
