/*
 * Wraps a 16-bit unsigned priority in an immutable reference type that compares with other
 * priorities and with raw ushort values, in either operand order. Every comparison orders Value as
 * an unsigned number, and equality and hashing use Value alone. The setter is private and only the
 * constructors assign Value, so no operator or cast alters an instance.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// 魔法効果の優先度
	/// </summary>
	public sealed class MagicEffectPriority : ICloneable, IComparable<MagicEffectPriority>, IComparable<ushort>, IEquatable<MagicEffectPriority>, IEquatable<ushort>
	{
		/// <summary>
		/// The range is 0 to 65535; a larger number must be narrowed by a cast before it reaches
		/// the constructor.
		/// </summary>
		public ushort Value { get; private set; }

		public MagicEffectPriority()
		{
			Value = 0;
		}

		public MagicEffectPriority(ushort x)
		{
			Value = x;
		}

		public object Clone()
		{
			return new MagicEffectPriority(Value);
		}

		public override string ToString()
		{
			return (Value).ToString();
		}

		/// <summary>
		/// Null sorts below every instance, so comparing with null returns 1. Two instances compare
		/// by Value, so 2 against 10 is negative.
		/// </summary>
		public int CompareTo(MagicEffectPriority o)
		{
			if (object.ReferenceEquals(o, null)) { return 1; }
			return Value.CompareTo(o.Value);
		}

		/// <summary>
		/// null &lt; null is false and null &lt; instance is true, which keeps null as the lowest
		/// value.
		/// </summary>
		public static bool operator <(MagicEffectPriority x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.CompareTo(y) < 0;
		}

		public static bool operator <=(MagicEffectPriority x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(x, null)
				|| x.CompareTo(y) <= 0;
		}

		public static bool operator >(MagicEffectPriority x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.CompareTo(x) < 0;
		}

		/// <summary>
		/// Tests y &lt;= x by swapping the operands, so a null right side always yields true.
		/// </summary>
		public static bool operator >=(MagicEffectPriority x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				|| y.CompareTo(x) <= 0;
		}

		/// <summary>
		/// Priority 300 against 200 gives a positive result.
		/// </summary>
		public int CompareTo(ushort o)
		{
			return Value.CompareTo(o);
		}

		public static bool operator <(MagicEffectPriority x, ushort y)
		{
			return object.ReferenceEquals(x, null)
				? (!object.ReferenceEquals(y, null))
				: x.Value.CompareTo(y) < 0;
		}

		public static bool operator <=(MagicEffectPriority x, ushort y)
		{
			return object.ReferenceEquals(x, null)
				|| x.Value.CompareTo(y) <= 0;
		}

		public static bool operator >(MagicEffectPriority x, ushort y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: y.CompareTo(x.Value) < 0;
		}

		public static bool operator >=(MagicEffectPriority x, ushort y)
		{
			return object.ReferenceEquals(x, null)
				? (object.ReferenceEquals(y, null))
				: y.CompareTo(x.Value) <= 0;
		}

		public static bool operator <(ushort x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x.CompareTo(y.Value) < 0;
		}

		public static bool operator <=(ushort x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? (object.ReferenceEquals(x, null))
				: x.CompareTo(y.Value) <= 0;
		}

		public static bool operator >(ushort x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? (!object.ReferenceEquals(x, null))
				: y.Value.CompareTo(x) < 0;
		}

		public static bool operator >=(ushort x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? true
				: y.Value.CompareTo(x) <= 0;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return Equals(o as MagicEffectPriority);
		}

		public bool Equals(MagicEffectPriority o)
		{
			if (object.ReferenceEquals(o, null)) { return false; }
			return Value.Equals(o.Value);
		}

		/// <summary>
		/// Reference identity is checked first, so two nulls are equal without reading Value.
		/// </summary>
		public static bool operator ==(MagicEffectPriority x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(x, y)
				|| (!object.ReferenceEquals(x, null)
				&& !object.ReferenceEquals(y, null)
				&& x.Value == y.Value);
		}

		public static bool operator !=(MagicEffectPriority x, MagicEffectPriority y)
		{
			return !(x == y);
		}

		public bool Equals(ushort x)
		{
			return Value.Equals(x);
		}

		/// <summary>
		/// A null priority is never equal to any number.
		/// </summary>
		public static bool operator ==(MagicEffectPriority x, ushort y)
		{
			return object.ReferenceEquals(x, null)
				? false
				: x.Value == y;
		}

		public static bool operator !=(MagicEffectPriority x, ushort y)
		{
			return !(x == y);
		}

		public static bool operator ==(ushort x, MagicEffectPriority y)
		{
			return object.ReferenceEquals(y, null)
				? false
				: x == y.Value;
		}

		public static bool operator !=(ushort x, MagicEffectPriority y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Both casts are explicit, so a ushort never becomes a priority, or the reverse, without a
		/// written cast. Casting a null priority to ushort throws NullReferenceException.
		/// </summary>
		public static explicit operator MagicEffectPriority(ushort x)
		{
			return new MagicEffectPriority(x);
		}

		public static explicit operator ushort(MagicEffectPriority x)
		{
			return x.Value;
		}
	}
}
