/*
 * Wraps a string as a distinct type with value equality, ordering and explicit conversions to and
 * from string. Equals and the == and != operators compare the wrapped strings. CompareTo and the
 * four ordering operators build on each other so that a null reference ranks below any instance.
 * The operators that take a plain string let a wrapper be compared with a string in either operand
 * order.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// login_bonus_group
	/// </summary>
	public sealed class LoginBonusGroup : ICloneable, IComparable<LoginBonusGroup>, IEquatable<LoginBonusGroup>, IEquatable<string>
	{
		public string Value{ get; private set; }

		public LoginBonusGroup()
		{
			this.Value = null;
		}

		public LoginBonusGroup(string x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new LoginBonusGroup(this.Value);
		}

		public override string ToString()
		{
			// Calls Value.ToString(), so an instance from the parameterless constructor, whose
			// Value is null, throws NullReferenceException here. GetHashCode, and Equals and
			// CompareTo given a non-null argument, throw in the same way.
			return this.Value.ToString();
		}

		public int CompareTo(LoginBonusGroup o)
		{
			if (ReferenceEquals(o, null))
				return 1;
			// String.CompareTo uses the current culture, so ordering is culture-sensitive while ==
			// and Equals compare ordinally.
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(LoginBonusGroup x, LoginBonusGroup y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			// x is null here: it ranks below y unless y is null too, which matches CompareTo
			// returning 1 for a null argument.
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(LoginBonusGroup x, LoginBonusGroup y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(LoginBonusGroup x, LoginBonusGroup y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(LoginBonusGroup x, LoginBonusGroup y)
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
			// A plain string passed as object fails the as cast and gives false, even though
			// Equals(string) would match it.
			return this.Equals(o as LoginBonusGroup);
		}

		public bool Equals(LoginBonusGroup o)
		{
			if (ReferenceEquals(o, null)) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(LoginBonusGroup x, LoginBonusGroup y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(LoginBonusGroup x, LoginBonusGroup y)
		{
			return !(x == y);
		}

		public bool Equals(string x)
		{
			return this.Value.Equals(x);
		}

		public static bool operator ==(LoginBonusGroup x, string y)
		{
			if (ReferenceEquals(x, null)) return false;
			return x.Value == y;
		}

		public static bool operator !=(LoginBonusGroup x, string y)
		{
			return !(x == y);
		}

		public static bool operator ==(string x, LoginBonusGroup y)
		{
			if (ReferenceEquals(y, null)) return false;
			return x == y.Value;
		}

		public static bool operator !=(string x, LoginBonusGroup y)
		{
			return !(x == y);
		}

		public static explicit operator LoginBonusGroup(string x)
		{
			return new LoginBonusGroup(x);
		}

		public static explicit operator string(LoginBonusGroup x)
		{
			return x.Value;
		}

	}
}
