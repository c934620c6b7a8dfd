/*
 * Wraps a string name with value equality, culture-sensitive ordering and an implicit conversion
 * from string, so a plain string can be assigned where a name is expected. The ordering operators
 * build on CompareTo and treat a null reference as lower than any instance. Equality is defined
 * against other names and against plain strings in either operand order.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// ticket_name
	/// </summary>
	public sealed class TicketName : ICloneable, IComparable<TicketName>, IEquatable<TicketName>, IEquatable<string>
	{
		public string Value{ get; private set; }

		public TicketName()
		{
			this.Value = null;
		}

		public TicketName(string x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new TicketName(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public int CompareTo(TicketName o)
		{
			if (ReferenceEquals(o, null))
				return 1;
			// String.CompareTo follows the current culture, whereas == and Equals compare
			// ordinally.
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(TicketName x, TicketName y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(TicketName x, TicketName y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(TicketName x, TicketName y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(TicketName x, TicketName y)
		{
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
			// A plain string passed as object fails the cast and returns false, unlike a call to
			// Equals(string).
			return this.Equals(o as TicketName);
		}

		public bool Equals(TicketName o)
		{
			if (ReferenceEquals(o, null)) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(TicketName x, TicketName y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(TicketName x, TicketName y)
		{
			return !(x == y);
		}

		public bool Equals(string x)
		{
			// Needs a non-null Value; a null x gives false.
			return this.Value.Equals(x);
		}

		public static bool operator ==(TicketName x, string y)
		{
			if (ReferenceEquals(x, null)) return false;
			return x.Value == y;
		}

		public static bool operator !=(TicketName x, string y)
		{
			return !(x == y);
		}

		public static bool operator ==(string x, TicketName y)
		{
			if (ReferenceEquals(y, null)) return false;
			return x == y.Value;
		}

		public static bool operator !=(string x, TicketName y)
		{
			return !(x == y);
		}

		public static implicit operator TicketName(string x)
		{
			// A null string variable becomes a name whose Value is null, not a null reference.
			return new TicketName(x);
		}

		public static explicit operator string(TicketName x)
		{
			return x.Value;
		}

	}
}
