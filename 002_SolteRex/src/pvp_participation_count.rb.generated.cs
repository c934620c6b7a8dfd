/*
 * Wraps a uint participation count with value equality, ordering, addition, subtraction and
 * explicit conversions to and from uint. CompareTo ranks a null argument below every instance, and
 * the four ordering operators are built on it. As a result, null is the lowest value in every
 * comparison. The + and - operators build new instances from the two Values.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// pvp_participation_count
	/// </summary>
	public sealed class PvPParticipationCount : ICloneable, IComparable<PvPParticipationCount>, IEquatable<PvPParticipationCount>
	{
		public uint Value{ get; private set; }

		public PvPParticipationCount()
		{
			this.Value = 0u;
		}

		public PvPParticipationCount(uint x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new PvPParticipationCount(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public int CompareTo(PvPParticipationCount o)
		{
			// o == null dispatches to this type's own == operator, which returns true for null.
			if (o == null)
				return 1;
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(PvPParticipationCount x, PvPParticipationCount y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(PvPParticipationCount x, PvPParticipationCount y)
		{
			// A null left operand is at most anything, null included.
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(PvPParticipationCount x, PvPParticipationCount y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(PvPParticipationCount x, PvPParticipationCount y)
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
			return this.Equals(o as PvPParticipationCount);
		}

		public bool Equals(PvPParticipationCount o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(PvPParticipationCount x, PvPParticipationCount y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(PvPParticipationCount x, PvPParticipationCount y)
		{
			return !(x == y);
		}

		public static PvPParticipationCount operator +(PvPParticipationCount x, PvPParticipationCount y)
		{
			// Neither operand may be null. Under the default unchecked context, 4294967295 plus 1
			// wraps to 0.
			return new PvPParticipationCount((uint)(x.Value + y.Value));
		}

		public static PvPParticipationCount operator -(PvPParticipationCount x, PvPParticipationCount y)
		{
			// Subtraction is not clamped at zero: under unchecked arithmetic 2 - 3 gives
			// 4294967295.
			return new PvPParticipationCount((uint)(x.Value - y.Value));
		}

		public static explicit operator PvPParticipationCount(uint x)
		{
			return new PvPParticipationCount(x);
		}

		public static explicit operator uint(PvPParticipationCount x)
		{
			// A null x throws NullReferenceException.
			return x.Value;
		}

	}
}
