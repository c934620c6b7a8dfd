/*
 * Wraps a uint number in an immutable reference type with value-based equality, hashing and
 * ordering. Value is set only by the constructors, and every comparison operator places null below
 * any instance, so sorting mixed null and non-null values stays consistent with CompareTo.
 */
namespace SolteRex {
	public sealed class MatchingPassNumber: System.ICloneable, System.IComparable<MatchingPassNumber>, System.IEquatable<MatchingPassNumber> {
		public uint Value { get; private set; }
		public MatchingPassNumber ()
		{
			Value = 0;
		}
		public MatchingPassNumber (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new MatchingPassNumber (Value);
		}
		public override string ToString ()
		{
			return Value.ToString ();
		}
		public int CompareTo (MatchingPassNumber o)
		{
			// Returning 1 for null makes any instance compare greater than a missing one.
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (MatchingPassNumber x, MatchingPassNumber y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (MatchingPassNumber x, MatchingPassNumber y)
		{
			// A null left side always gives true, including null <= null, because null sorts below
			// everything.
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (MatchingPassNumber x, MatchingPassNumber y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (MatchingPassNumber x, MatchingPassNumber y)
		{
			// Mirrors <=: a null right side always gives true.
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as MatchingPassNumber);
		}
		public bool Equals (MatchingPassNumber o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (MatchingPassNumber x, MatchingPassNumber y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			// Only one side can be null here, since identical references, two nulls included, have
			// already returned true.
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (MatchingPassNumber x, MatchingPassNumber y)
		{
			return !(x == y);
		}
		public static explicit operator MatchingPassNumber (uint x)
		{
			return new MatchingPassNumber (x);
		}
		/// <summary>
		/// Passing null throws NullReferenceException, as Value is read without a check.
		/// </summary>
		public static explicit operator uint (MatchingPassNumber x)
		{
			return x.Value;
		}
	}
}
