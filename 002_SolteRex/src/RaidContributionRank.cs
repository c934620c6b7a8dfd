/*
 * Wraps a uint rank in an immutable reference type that compares, hashes and orders by the number,
 * with null sorting below any instance. Because Value is assigned only by the constructors, the
 * increment operator produces a new instance rather than changing the old one.
 */
namespace SolteRex {
	public sealed class RaidContributionRank: System.ICloneable, System.IComparable<RaidContributionRank>, System.IEquatable<RaidContributionRank> {
		public uint Value { get; private set; }
		public RaidContributionRank ()
		{
			Value = 0;
		}
		public RaidContributionRank (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new RaidContributionRank (Value);
		}
		public override string ToString ()
		{
			return Value.ToString ();
		}
		public int CompareTo (RaidContributionRank o)
		{
			// Any instance counts as greater than null.
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (RaidContributionRank x, RaidContributionRank y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (RaidContributionRank x, RaidContributionRank y)
		{
			// True whenever x is null, so null <= null holds.
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (RaidContributionRank x, RaidContributionRank y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (RaidContributionRank x, RaidContributionRank y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as RaidContributionRank);
		}
		public bool Equals (RaidContributionRank o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (RaidContributionRank x, RaidContributionRank y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			// Only reached when one side is null and the other is not, so the last line never
			// reads Value on null.
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (RaidContributionRank x, RaidContributionRank y)
		{
			return !(x == y);
		}
		/// <summary>
		/// x++ and ++x both rebind the variable to this new object, so other references to the old
		/// rank keep their value; x must not be null, and in an unchecked context uint.MaxValue + 1
		/// wraps to 0.
		/// </summary>
		public static RaidContributionRank operator ++ (RaidContributionRank x)
		{
			return new RaidContributionRank (x.Value + 1);
		}
		public static explicit operator RaidContributionRank (uint x)
		{
			return new RaidContributionRank (x);
		}
		public static explicit operator uint (RaidContributionRank x)
		{
			// A null argument throws NullReferenceException when Value is read.
			return x.Value;
		}
	}
}
