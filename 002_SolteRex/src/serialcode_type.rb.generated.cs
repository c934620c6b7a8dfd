/*
 * Wraps a string as its own type with value equality through Equals and the == and != operators,
 * plus explicit conversions to and from string. No ordering is defined.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// serialcode_type
	/// </summary>
	public sealed class SerialCodeType : ICloneable, IEquatable<SerialCodeType>
	{
		public string Value{ get; private set; }

		public SerialCodeType()
		{
			this.Value = null;
		}

		public SerialCodeType(string x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new SerialCodeType(this.Value);
		}

		public override string ToString()
		{
			// Value is null after the parameterless constructor. This call, GetHashCode, and
			// Equals given a non-null argument then throw NullReferenceException.
			return this.Value.ToString();
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as SerialCodeType);
		}

		public bool Equals(SerialCodeType o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(SerialCodeType x, SerialCodeType y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			// String == compares ordinally and is null-safe, so two instances that both hold a
			// null Value are equal here.
			return x.Value == y.Value;
		}

		public static bool operator !=(SerialCodeType x, SerialCodeType y)
		{
			return !(x == y);
		}

		public static explicit operator SerialCodeType(string x)
		{
			return new SerialCodeType(x);
		}

		public static explicit operator string(SerialCodeType x)
		{
			return x.Value;
		}

	}
}
