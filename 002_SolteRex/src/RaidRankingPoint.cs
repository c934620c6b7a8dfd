/*
 * Wraps a ulong point total in an immutable reference type that compares, hashes and orders by the
 * number, with null sorting below any instance. The addition and subtraction operators combine two
 * totals into a new instance, leaving both operands unchanged, since Value is set only by the
 * constructors.
 */
namespace SolteRex {
	public sealed class RaidRankingPoint: System.ICloneable, System.IComparable<RaidRankingPoint>, System.IEquatable<RaidRankingPoint> {
		public ulong Value { get; private set; }
		public RaidRankingPoint ()
		{
			Value = 0;
		}
		public RaidRankingPoint (ulong x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new RaidRankingPoint (Value);
		}
		public override string ToString ()
		{
			return Value.ToString ();
		}
		public int CompareTo (RaidRankingPoint o)
		{
			if (object.ReferenceEquals (o, null))
				return 1;
			// A null argument yields 1, so any total sorts after null.
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (RaidRankingPoint x, RaidRankingPoint y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (RaidRankingPoint x, RaidRankingPoint y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (RaidRankingPoint x, RaidRankingPoint y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (RaidRankingPoint x, RaidRankingPoint y)
		{
			// True whenever y is null, matching null sorting lowest.
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as RaidRankingPoint);
		}
		public bool Equals (RaidRankingPoint o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (RaidRankingPoint x, RaidRankingPoint y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (RaidRankingPoint x, RaidRankingPoint y)
		{
			return !(x == y);
		}
		public static RaidRankingPoint operator + (RaidRankingPoint x, RaidRankingPoint y)
		{
			// Both operands must be non-null, since Value is read from each; in an unchecked
			// context a sum above ulong.MaxValue wraps around.
			return new RaidRankingPoint (x.Value + y.Value);
		}
		public static RaidRankingPoint operator - (RaidRankingPoint x, RaidRankingPoint y)
		{
			// ulong cannot go negative, so when y is larger the result wraps in an unchecked
			// context: 3 - 5 gives 18446744073709551614.
			return new RaidRankingPoint (x.Value - y.Value);
		}
		public static explicit operator RaidRankingPoint (ulong x)
		{
			return new RaidRankingPoint (x);
		}
		public static explicit operator ulong (RaidRankingPoint x)
		{
			// A null argument throws NullReferenceException when Value is read.
			return x.Value;
		}
	}
}
