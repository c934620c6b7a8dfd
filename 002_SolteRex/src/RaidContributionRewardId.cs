/*
 * Stores a reward id as one uint built from three parts: 8 bits of upper at bits 24-31, 8 bits of
 * middle at bits 16-23 and 16 bits of lower at bits 0-15. The id reads and writes text of the form
 * UUU_MMM_LLLLL through ToString, Parse and TryParse, and the Set methods rebuild a new id through
 * the packing constructor. Since ordering uses the packed Value, ids sort by upper, then middle,
 * then lower; for example 001_255_65535 sorts before 002_000_00000.
 */
namespace SolteRex {
	public sealed class RaidContributionRewardId: System.ICloneable, System.IComparable<RaidContributionRewardId>, System.IEquatable<RaidContributionRewardId> {
		public uint Value { get; private set; }
		public RaidContributionRewardId ()
		{
			Value = 0;
		}
		public RaidContributionRewardId (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new RaidContributionRewardId (Value);
		}
		public override string ToString ()
		{
			// The parts never exceed 255, 255 and 65535, so the padding always yields exactly 13
			// characters; Value 0x01020003 prints "001_002_00003".
			return string.Format ("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}
		public int CompareTo (RaidContributionRewardId o)
		{
			if (object.ReferenceEquals (o, null))
				return 1;
			// A null argument yields 1, placing every instance after null.
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as RaidContributionRewardId);
		}
		public bool Equals (RaidContributionRewardId o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (RaidContributionRewardId x, RaidContributionRewardId y)
		{
			return !(x == y);
		}
		public static explicit operator RaidContributionRewardId (uint x)
		{
			return new RaidContributionRewardId (x);
		}
		public static explicit operator uint (RaidContributionRewardId x)
		{
			return x.Value;
		}
		public RaidContributionRewardId (uint upper, uint middle, uint lower)
		{
			// Each part is masked before shifting so no part overwrites another; upper 256 keeps
			// only 256 & 0xFF = 0.
			Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF);
		}
		public static RaidContributionRewardId Parse (string id)
		{
			RaidContributionRewardId r;
			// Null, malformed and unparsable text all reach this exception through TryParse
			// returning false.
			if (!TryParse (id, out r))
				throw new System.FormatException ("too large values");
			return r;
		}
		public static bool TryParse (string id, out RaidContributionRewardId result)
		{
			result = null;
			// Checking null and length first makes the index reads at 3 and 7 below stay in range.
			if (id == null || id.Length != 13)
				return false;
			if (id[3] != '_' || id[7] != '_')
				return false;
			uint upper;
			if (!StringParser.TryParse (id, 0, 3, out upper))
				return false;
			uint middle;
			if (!StringParser.TryParse (id, 4, 3, out middle))
				return false;
			uint lower;
			if (!StringParser.TryParse (id, 8, 5, out lower))
				return false;
			// The digit groups can exceed their fields, for example middle 999, and the
			// constructor then keeps only the low bits: 999 & 0xFF = 231.
			result = new RaidContributionRewardId (upper, middle, lower);
			return true;
		}
		public uint Upper { get { return (Value >> 24) & 0xFF; } }
		public RaidContributionRewardId SetUpper (uint value)
		{
			return new RaidContributionRewardId (value, Middle, Lower);
		}
		public uint Middle { get { return (Value >> 16) & 0xFF; } }
		public RaidContributionRewardId SetMiddle (uint value)
		{
			return new RaidContributionRewardId (Upper, value, Lower);
		}
		public uint Lower { get { return Value & 0xFFFF; } }
		/// <summary>
		/// Builds a new id from the current upper and middle parts with the given lower part; the
		/// receiver is left as it was.
		/// </summary>
		public RaidContributionRewardId SetLower (uint value)
		{
			return new RaidContributionRewardId (Upper, Middle, value);
		}
	}
}
