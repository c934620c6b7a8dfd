/*
 * Wraps a string as a distinct type with value equality and explicit conversions to and from
 * string. It defines no ordering and no comparison with plain strings.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// serialcode
	/// </summary>
	public sealed class SerialCode : ICloneable, IEquatable<SerialCode>
	{
		public string Value{ get; private set; }

		public SerialCode()
		{
			this.Value = null;
		}

		public SerialCode(string x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new SerialCode(this.Value);
		}

		public override string ToString()
		{
			// Throws NullReferenceException when Value is null, as it is after the parameterless
			// constructor. GetHashCode, and Equals given a non-null argument, behave the same way.
			return this.Value.ToString();
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as SerialCode);
		}

		public bool Equals(SerialCode o)
		{
			// o == null uses the overloaded ==, which is true for a null o.
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(SerialCode x, SerialCode y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(SerialCode x, SerialCode y)
		{
			return !(x == y);
		}

		public static explicit operator SerialCode(string x)
		{
			return new SerialCode(x);
		}

		public static explicit operator string(SerialCode x)
		{
			return x.Value;
		}

	}
}
