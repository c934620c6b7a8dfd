/*
 * Wraps a uint category number in an immutable reference type that sorts by Value and tests
 * equality against other instances or raw uint values. It converts to and from uint only by
 * explicit cast. ToString prints Value as a plain decimal number, unlike the three-part ID types
 * such as MasteryTargetId, which format as nnn_nnn_nnnnn.
 */
using System;
namespace SolteRex
{
	public sealed class TreasureBoxCategoryID : ICloneable, IComparable<TreasureBoxCategoryID>, IEquatable<TreasureBoxCategoryID>, IEquatable<uint>
	{
		public uint Value { get; private set; }

		public TreasureBoxCategoryID()
		{
			Value = 0;
		}

		public TreasureBoxCategoryID(uint x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new TreasureBoxCategoryID(Value);
		}

		public override string ToString()
		{
			return (Value).ToString();
		}

		/// <summary>
		/// Null sorts below every instance, hence the 1. Otherwise the Values compare as unsigned
		/// numbers.
		/// </summary>
		public int CompareTo(TreasureBoxCategoryID o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			return Value.CompareTo(o.Value);
		}

		public static bool operator <(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		public static bool operator >=(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(y, null)
				|| y.CompareTo(x) <= 0;
		}


		/// <summary>
		/// Matches Equals, which also uses only Value, so equal categories land in the same hash
		/// bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return Equals(o as TreasureBoxCategoryID);
		}

		public bool Equals(TreasureBoxCategoryID o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		/// <summary>
		/// Two null references are equal; a null and an instance are not.
		/// </summary>
		public static bool operator ==(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(TreasureBoxCategoryID x, TreasureBoxCategoryID y)
		{
			return !(x == y);
		}

		public bool Equals(uint x)
		{
			return Value.Equals(x);
		}

		/// <summary>
		/// A null category never equals any number, 0 included.
		/// </summary>
		public static bool operator ==(TreasureBoxCategoryID x, uint y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(TreasureBoxCategoryID x, uint y)
		{
			return !(x == y);
		}

		public static bool operator ==(uint x, TreasureBoxCategoryID y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(uint x, TreasureBoxCategoryID y)
		{
			return !(x == y);
		}


		public static explicit operator TreasureBoxCategoryID(uint x)
		{
			return new TreasureBoxCategoryID(x);
		}

		/// <summary>
		/// Reads Value directly, so a null argument throws NullReferenceException.
		/// </summary>
		public static explicit operator uint(TreasureBoxCategoryID x)
		{
			return x.Value;
		}
	}
}
