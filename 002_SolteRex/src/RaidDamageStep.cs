/*
 * Wraps a uint step count in an immutable reference type with value-based equality, hashing and
 * null-aware ordering. Value is assigned only in the constructors, so the increment operator
 * yields a fresh instance instead of changing the current one.
 */
namespace SolteRex {
	public sealed class RaidDamageStep: System.ICloneable, System.IComparable<RaidDamageStep>, System.IEquatable<RaidDamageStep> {
		public uint Value { get; private set; }
		public RaidDamageStep ()
		{
			Value = 0;
		}
		public RaidDamageStep (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new RaidDamageStep (Value);
		}
		public override string ToString ()
		{
			return Value.ToString ();
		}
		public int CompareTo (RaidDamageStep o)
		{
			// Returns 1 for null, so any step sorts after a missing one.
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (RaidDamageStep x, RaidDamageStep y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			// When x is null this is true only for a non-null y, making null < null false.
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (RaidDamageStep x, RaidDamageStep y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (RaidDamageStep x, RaidDamageStep y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (RaidDamageStep x, RaidDamageStep y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as RaidDamageStep);
		}
		public bool Equals (RaidDamageStep o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (RaidDamageStep x, RaidDamageStep y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			// Two nulls already returned true above, so here exactly one side is null and the
			// values are not read.
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (RaidDamageStep x, RaidDamageStep y)
		{
			return !(x == y);
		}
		/// <summary>
		/// The variable is rebound to the new instance, leaving other references to the old step
		/// unchanged; x must not be null, and in an unchecked context uint.MaxValue + 1 wraps to 0.
		/// </summary>
		public static RaidDamageStep operator ++ (RaidDamageStep x)
		{
			return new RaidDamageStep (x.Value + 1);
		}
		public static explicit operator RaidDamageStep (uint x)
		{
			return new RaidDamageStep (x);
		}
		public static explicit operator uint (RaidDamageStep x)
		{
			// A null argument throws NullReferenceException.
			return x.Value;
		}
	}
}
