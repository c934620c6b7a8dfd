/*
 * Packs a three-part identifier into one uint, with upper in bits 24-31, middle in bits 16-23 and
 * lower in bits 0-15. It renders the id as text in the 3_3_5 digit shape that TryParse reads back.
 * Ordering and equality work on the packed Value, so ids sort by upper, then middle, then lower.
 * SetUpper, SetMiddle and SetLower return new instances built from the current parts and leave
 * this one unchanged.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// login_bonus_id
	/// </summary>
	public sealed class LoginBonusId : ICloneable, IComparable<LoginBonusId>, IEquatable<LoginBonusId>, IEquatable<uint>
	{
		public uint Value{ get; private set; }

		public LoginBonusId()
		{
			this.Value = 0u;
		}

		public LoginBonusId(uint x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new LoginBonusId(this.Value);
		}

		public override string ToString()
		{
			// Upper and middle are at most 255 and lower at most 65535, so the padded fields
			// always give 13 characters. For example, Value 0x01020003 prints as 001_002_00003.
			return String.Format("{0:000}_{1:000}_{2:00000}", this.Upper, this.Middle, this.Lower);
		}

		public int CompareTo(LoginBonusId o)
		{
			// This calls the overloaded == below, which returns true when o is null, so any
			// instance compares greater than null.
			if (o == null)
				return 1;
			return this.Value.CompareTo(o.Value);
		}

		public static bool operator <(LoginBonusId x, LoginBonusId y)
		{
			if (!ReferenceEquals(x, null))
				return x.CompareTo(y) < 0;
			return !ReferenceEquals(y, null);
		}

		public static bool operator <=(LoginBonusId x, LoginBonusId y)
		{
			if (ReferenceEquals(x, null))
				return true;
			return !(x.CompareTo(y) > 0);
		}

		public static bool operator >(LoginBonusId x, LoginBonusId y)
		{
			if (!ReferenceEquals(y, null))
				return y.CompareTo(x) < 0;
			return !ReferenceEquals(x, null);
		}

		public static bool operator >=(LoginBonusId x, LoginBonusId y)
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
			return this.Equals(o as LoginBonusId);
		}

		public bool Equals(LoginBonusId o)
		{
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(LoginBonusId x, LoginBonusId y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(LoginBonusId x, LoginBonusId y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return this.Value.Equals(x);
		}

		public static bool operator ==(LoginBonusId x, uint y)
		{
			if (ReferenceEquals(x, null)) return false;
			return x.Value == y;
		}

		public static bool operator !=(LoginBonusId x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, LoginBonusId y)
		{
			if (ReferenceEquals(y, null)) return false;
			return x == y.Value;
		}

		public static bool operator !=(uint x, LoginBonusId y)
		{
			return !(x == y);
		}

		public static explicit operator LoginBonusId(uint x)
		{
			return new LoginBonusId(x);
		}

		public static explicit operator uint(LoginBonusId x)
		{
			return x.Value;
		}

		public LoginBonusId(uint upper, uint middle, uint lower)
		{
			// Each part is masked before shifting, so an oversized input loses its high bits:
			// upper 300 is stored as 44 (300 & 0xff). For example, (1, 2, 3) packs to 0x01020003.
			this.Value = ((upper & 0xff) << 24 | (middle & 0xff) << 16 | lower & 0xffff);
		}

		public static LoginBonusId Parse(string id)
		{
			LoginBonusId tmp;
			// Every input TryParse rejects, whether for its shape or its range, throws this
			// FormatException.
			if (!LoginBonusId.TryParse(id, out tmp))
				throw new FormatException("too large values");
			return tmp;
		}

		public static bool TryParse(string id, out LoginBonusId result)
		{
			result = null;

			// A null id returns false. The length must be exactly 13 characters: 3 + 1 + 3 + 1 + 5.
			if (id == null || id.Length != 13)
				return false;
	
			// The separators must sit between the fields, at indexes 3 and 7, as in 001_002_00003.
			if (id[3] != '_' || id[7] != '_')
				return false;
	
			uint upper;
			// StringParser is handed the whole id with a start index and a character count, so the
			// fields are taken in place from 0-2, 4-6 and 8-12.
			if (!StringParser.TryParse(id, 0, 3, out upper))
				return false;
			uint middle;
			if (!StringParser.TryParse(id, 4, 3, out middle))
				return false;
			uint lower;
			if (!StringParser.TryParse(id, 8, 5, out lower))
				return false;
			// This range check keeps the constructor's masks from silently altering parsed parts:
			// a parsed upper of 300 is rejected here instead of being stored as 44.
			if (upper > 0xff || middle > 0xff || lower > 0xffff)
				return false;
	
			result = new LoginBonusId(upper, middle, lower);
			return true;
		}

		public uint Upper{
			get{ return (this.Value >> 24) & 0xff; }
		}

		/// <summary>
		/// Each setter goes through the three-part constructor, so the new part is masked to its
		/// field width.
		/// </summary>
		public LoginBonusId SetUpper(uint value)
		{
			return new LoginBonusId(value, this.Middle, this.Lower);
		}
		public uint Middle{
			get{ return (this.Value >> 16) & 0xff; }
		}

		public LoginBonusId SetMiddle(uint value)
		{
			return new LoginBonusId(this.Upper, value, this.Lower);
		}
		public uint Lower{
			get{ return this.Value & 0xffff; }
		}

		public LoginBonusId SetLower(uint value)
		{
			return new LoginBonusId(this.Upper, this.Middle, value);
		}
	}
}
