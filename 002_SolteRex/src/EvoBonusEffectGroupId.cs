/*
 * Holds a 32-bit group id packed from three fields, with upper in bits 24-31, middle in bits 16-23
 * and lower in bits 0-15, and converts it to and from the 13-character text form UUU_MMM_LLLLL.
 * The packing constructor and the Set methods share the same masks, and each Set method returns a
 * new instance, so an instance never changes. Ordering and equality use the packed Value, which
 * sorts by upper, then middle, then lower.
 */
namespace SolteRex {
	public sealed class EvoBonusEffectGroupId: System.ICloneable, System.IComparable<EvoBonusEffectGroupId>, System.IEquatable<EvoBonusEffectGroupId> {
		public uint Value { get; private set; }
		public EvoBonusEffectGroupId ()
		{
			Value = 0;
		}
		public EvoBonusEffectGroupId (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new EvoBonusEffectGroupId (Value);
		}
		public override string ToString ()
		{
			// The fields never exceed 255, 255 and 65535, so the zero-padded widths always give 13
			// characters; upper 1, middle 2, lower 3 prints as "001_002_00003".
			return string.Format ("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}
		public int CompareTo (EvoBonusEffectGroupId o)
		{
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as EvoBonusEffectGroupId);
		}
		public bool Equals (EvoBonusEffectGroupId o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (EvoBonusEffectGroupId x, EvoBonusEffectGroupId y)
		{
			return !(x == y);
		}
		public static explicit operator EvoBonusEffectGroupId (uint x)
		{
			return new EvoBonusEffectGroupId (x);
		}
		public static explicit operator uint (EvoBonusEffectGroupId x)
		{
			return x.Value;
		}
		public EvoBonusEffectGroupId (uint upper, uint middle, uint lower)
		{
			// Each field is masked before shifting, so an oversized part is cut to its low bits
			// instead of spilling into its neighbour: upper 300 keeps only 300 & 0xFF = 44. The
			// parts (1, 2, 3) pack to 0x01020003.
			Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF);
		}
		public static EvoBonusEffectGroupId Parse (string id)
		{
			EvoBonusEffectGroupId r;
			// Every TryParse failure, whether null, wrong length, misplaced separators or
			// unparsable digits, surfaces as this FormatException.
			if (!TryParse (id, out r))
				throw new System.FormatException ("too large values");
			return r;
		}
		public static bool TryParse (string id, out EvoBonusEffectGroupId result)
		{
			result = null;
			// A length of 13 and underscores at indexes 3 and 7 fix the layout before the digit
			// groups at 0-2, 4-6 and 8-12 are read.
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
			// The constructor masks the parsed numbers, so a group above its field's range keeps
			// only its low bits.
			result = new EvoBonusEffectGroupId (upper, middle, lower);
			return true;
		}
		public uint Upper { get { return (Value >> 24) & 0xFF; } }
		/// <summary>
		/// Builds a new id from the changed part and the current other two; the receiver keeps its
		/// Value.
		/// </summary>
		public EvoBonusEffectGroupId SetUpper (uint value)
		{
			return new EvoBonusEffectGroupId (value, Middle, Lower);
		}
		public uint Middle { get { return (Value >> 16) & 0xFF; } }
		public EvoBonusEffectGroupId SetMiddle (uint value)
		{
			return new EvoBonusEffectGroupId (Upper, value, Lower);
		}
		public uint Lower { get { return Value & 0xFFFF; } }
		public EvoBonusEffectGroupId SetLower (uint value)
		{
			return new EvoBonusEffectGroupId (Upper, Middle, value);
		}
	}
}
