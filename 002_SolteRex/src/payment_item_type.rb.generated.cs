/*
 * Wraps a string as a distinct type with value equality against other instances and against plain
 * strings in either operand order; it defines no ordering. The conversion from string is implicit,
 * so a string can be passed or assigned wherever this type is expected. Getting the string back
 * needs an explicit cast.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// payment_item_type
	/// </summary>
	public sealed class PaymentItemType : ICloneable, IEquatable<PaymentItemType>, IEquatable<string>
	{
		public string Value{ get; private set; }

		public PaymentItemType()
		{
			this.Value = null;
		}

		public PaymentItemType(string x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new PaymentItemType(this.Value);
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
			return this.Equals(o as PaymentItemType);
		}

		public bool Equals(PaymentItemType o)
		{
			if (ReferenceEquals(o, null)) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(PaymentItemType x, PaymentItemType y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(PaymentItemType x, PaymentItemType y)
		{
			return !(x == y);
		}

		public bool Equals(string x)
		{
			return this.Value.Equals(x);
		}

		public static bool operator ==(PaymentItemType x, string y)
		{
			if (ReferenceEquals(x, null)) return false;
			return x.Value == y;
		}

		public static bool operator !=(PaymentItemType x, string y)
		{
			return !(x == y);
		}

		public static bool operator ==(string x, PaymentItemType y)
		{
			if (ReferenceEquals(y, null)) return false;
			return x == y.Value;
		}

		public static bool operator !=(string x, PaymentItemType y)
		{
			return !(x == y);
		}

		/// <summary>
		/// A null string variable converts into an instance whose Value is null, not into a null
		/// reference.
		/// </summary>
		public static implicit operator PaymentItemType(string x)
		{
			return new PaymentItemType(x);
		}

		public static explicit operator string(PaymentItemType x)
		{
			return x.Value;
		}

	}
}
