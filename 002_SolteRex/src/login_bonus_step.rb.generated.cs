/*
 * Wraps a ushort step count with value equality, increment, explicit conversions, and ordering
 * against both other instances and raw ushort values. Instance-to-instance ordering treats a null
 * reference as lower than any instance, because CompareTo returns 1 for null. The mixed operators
 * compare Value directly with the ushort operand in either order. The ++ operator yields a new
 * instance and does not change the existing one.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// login_bonus_step
	/// </summary>
	public sealed class LoginBonusStep : ICloneable, IComparable<LoginBonusStep>, IComparable<ushort>, IEquatable<LoginBonusStep>, IEquatable<ushort>
	{
		public ushort Value{ get; private set; }

		public LoginBonusStep()
		{
			this.Value = 0;
		}

		public LoginBonusStep(ushort x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new LoginBonusStep(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public int CompareTo(LoginBonusStep o)
		{
			// o == null resolves to this type's overloaded ==, which returns true for a null o.
			if (o == null)
				return 1;
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(LoginBonusStep x, LoginBonusStep y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			// x is null: it lies below y unless y is null too.
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(LoginBonusStep x, LoginBonusStep y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(LoginBonusStep x, LoginBonusStep y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(LoginBonusStep x, LoginBonusStep y)
		{
			if (ReferenceEquals(y, null))
				return true;
			return !(y.CompareTo(x) > 0);
		}

		public int CompareTo(ushort o)
		{
			// Compares against a raw ushort without wrapping it, so a step of 3 compared to 5
			// gives a negative result.
			return this.Value.CompareTo(o);
		}

		public static bool operator <(LoginBonusStep x, ushort y)
		{
			if (!ReferenceEquals(x, null))
				return x.Value.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(LoginBonusStep x, ushort y)
		{
			if (!ReferenceEquals(x, null))
				return x.Value.CompareTo(y) <= 0;
			return true;
		}

		public static bool operator >(LoginBonusStep x, ushort y)
		{
			// A null step is never greater than a number.
			if (ReferenceEquals(x, null))
				return false;
			// y.CompareTo(x.Value) < 0 means y is the smaller value, so the step exceeds y. For
			// example, step 7 > 5 evaluates 5.CompareTo(7) < 0, which is true.
			return y.CompareTo(x.Value) < 0;
		}

		public static bool operator >=(LoginBonusStep x, ushort y)
		{
			if (!ReferenceEquals(x, null))
				return y.CompareTo(x.Value) <= 0;
			return ReferenceEquals(y, null);
		}

		public static bool operator <(ushort x, LoginBonusStep y)
		{
			// No number is below a null step.
			if (ReferenceEquals(y, null))
				return false;
			return x.CompareTo(y.Value) < 0;
		}

		public static bool operator <=(ushort x, LoginBonusStep y)
		{
			if (!ReferenceEquals(y, null))
				return x.CompareTo(y.Value) <= 0;
			return ReferenceEquals(x, null);
		}

		public static bool operator >(ushort x, LoginBonusStep y)
		{
			if (!ReferenceEquals(y, null))
				return y.Value.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(ushort x, LoginBonusStep y)
		{
			if (!ReferenceEquals(y, null))
				return y.Value.CompareTo(x) <= 0;
			// A null step on the right counts as at most any number, so x >= null is true.
			return true;
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as LoginBonusStep);
		}

		public bool Equals(LoginBonusStep o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(LoginBonusStep x, LoginBonusStep y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(LoginBonusStep x, LoginBonusStep y)
		{
			return !(x == y);
		}

		public bool Equals(ushort x)
		{
			return this.Value.Equals(x);
		}

		public static bool operator ==(LoginBonusStep x, ushort y)
		{
			if (ReferenceEquals(x, null)) return false;
			return x.Value == y;
		}

		public static bool operator !=(LoginBonusStep x, ushort y)
		{
			return !(x == y);
		}

		public static bool operator ==(ushort x, LoginBonusStep y)
		{
			if (ReferenceEquals(y, null)) return false;
			return x == y.Value;
		}

		public static bool operator !=(ushort x, LoginBonusStep y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Value + 1 is computed as int and cast back, so under C#'s default unchecked context
		/// 65535 wraps to 0. In C#, x++ rebinds the variable to the new instance, and a null x
		/// throws NullReferenceException.
		/// </summary>
		public static LoginBonusStep operator ++(LoginBonusStep x)
		{
			return new LoginBonusStep((ushort)(x.Value + 1));
		}

		public static explicit operator LoginBonusStep(ushort x)
		{
			return new LoginBonusStep(x);
		}

		public static explicit operator ushort(LoginBonusStep x)
		{
			return x.Value;
		}

	}
}
