/*
 * Wraps a uint point total with value equality, ordering, addition, subtraction and explicit
 * conversions to and from uint. The ordering operators all go through CompareTo, which ranks a
 * null argument below any instance, so null acts as the lowest value. Arithmetic returns new
 * instances and leaves the operands unchanged.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// pvp_contest_point
	/// </summary>
	public sealed class PvPContestPoint : ICloneable, IComparable<PvPContestPoint>, IEquatable<PvPContestPoint>
	{
		public uint Value{ get; private set; }

		public PvPContestPoint()
		{
			this.Value = 0u;
		}

		public PvPContestPoint(uint x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new PvPContestPoint(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public int CompareTo(PvPContestPoint o)
		{
			// This uses the overloaded ==, which is true for a null o, so any instance compares
			// greater than null.
			if (o == null)
				return 1;
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(PvPContestPoint x, PvPContestPoint y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(PvPContestPoint x, PvPContestPoint y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(PvPContestPoint x, PvPContestPoint y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(PvPContestPoint x, PvPContestPoint y)
		{
			// When the right operand is null, >= is true for any left operand, since null ranks
			// lowest.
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
			return this.Equals(o as PvPContestPoint);
		}

		public bool Equals(PvPContestPoint o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(PvPContestPoint x, PvPContestPoint y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(PvPContestPoint x, PvPContestPoint y)
		{
			return !(x == y);
		}

		public static PvPContestPoint operator +(PvPContestPoint x, PvPContestPoint y)
		{
			// Both operands must be non-null. Under C#'s default unchecked context, a sum past
			// 4294967295 wraps around.
			return new PvPContestPoint((uint)(x.Value + y.Value));
		}

		public static PvPContestPoint operator -(PvPContestPoint x, PvPContestPoint y)
		{
			// Under unchecked arithmetic a larger right operand wraps around: 3 - 5 gives
			// 4294967294.
			return new PvPContestPoint((uint)(x.Value - y.Value));
		}

		public static explicit operator PvPContestPoint(uint x)
		{
			return new PvPContestPoint(x);
		}

		/// <summary>
		/// Casting a null reference throws NullReferenceException.
		/// </summary>
		public static explicit operator uint(PvPContestPoint x)
		{
			return x.Value;
		}

	}
}
