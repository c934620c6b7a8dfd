/*
 * Packs three numbers into one uint group id, with upper in the top 8 bits, middle in the next 8
 * and lower in the low 16, and reads or writes it as text shaped UUU_MMM_LLLLL. Parse defers to
 * TryParse, which checks the layout and then hands the three digit groups to the packing
 * constructor. Value is set only in the constructors, so the Set methods return fresh instances,
 * and comparing the packed Value orders ids by upper, then middle, then lower.
 */
namespace SolteRex {
	public sealed class EvoMaterialsGroupId: System.ICloneable, System.IComparable<EvoMaterialsGroupId>, System.IEquatable<EvoMaterialsGroupId> {
		public uint Value { get; private set; }
		public EvoMaterialsGroupId ()
		{
			Value = 0;
		}
		public EvoMaterialsGroupId (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new EvoMaterialsGroupId (Value);
		}
		public override string ToString ()
		{
			// Every uint splits into fields of at most 255, 255 and 65535, so the output is always
			// 13 characters, for example "255_000_65535" for 0xFF00FFFF.
			return string.Format ("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}
		public int CompareTo (EvoMaterialsGroupId o)
		{
			// A null argument yields 1, so instances sort after null.
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as EvoMaterialsGroupId);
		}
		public bool Equals (EvoMaterialsGroupId o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (EvoMaterialsGroupId x, EvoMaterialsGroupId y)
		{
			return !(x == y);
		}
		public static explicit operator EvoMaterialsGroupId (uint x)
		{
			return new EvoMaterialsGroupId (x);
		}
		public static explicit operator uint (EvoMaterialsGroupId x)
		{
			return x.Value;
		}
		public EvoMaterialsGroupId (uint upper, uint middle, uint lower)
		{
			// Masking before the shift keeps each part inside its own bits; lower 70000 keeps only
			// 70000 & 0xFFFF = 4464.
			Value = ((upper & 0xFF) << 24) | ((middle & 0xFF) << 16) | (lower & 0xFFFF);
		}
		public static EvoMaterialsGroupId Parse (string id)
		{
			EvoMaterialsGroupId r;
			if (!TryParse (id, out r))
				throw new System.FormatException ("too large values");
			return r;
		}
		public static bool TryParse (string id, out EvoMaterialsGroupId result)
		{
			result = null;
			// A null or wrongly sized string fails here before any character is indexed.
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
			// The five-digit lower group can hold values above 65535; the constructor then keeps
			// only the low 16 bits.
			if (!StringParser.TryParse (id, 8, 5, out lower))
				return false;
			result = new EvoMaterialsGroupId (upper, middle, lower);
			return true;
		}
		public uint Upper { get { return (Value >> 24) & 0xFF; } }
		public EvoMaterialsGroupId SetUpper (uint value)
		{
			// The old id stays unchanged; only the returned copy carries the new upper part.
			return new EvoMaterialsGroupId (value, Middle, Lower);
		}
		public uint Middle { get { return (Value >> 16) & 0xFF; } }
		public EvoMaterialsGroupId SetMiddle (uint value)
		{
			return new EvoMaterialsGroupId (Upper, value, Lower);
		}
		public uint Lower { get { return Value & 0xFFFF; } }
		public EvoMaterialsGroupId SetLower (uint value)
		{
			return new EvoMaterialsGroupId (Upper, Middle, value);
		}
	}
}
