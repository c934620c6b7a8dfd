/*
 * Wraps a ulong reward identifier in its own type, so it cannot be passed where a plain ulong or
 * another wrapper is expected without an explicit cast. Equality and hashing use the wrapped
 * number, and no ordering or arithmetic is defined.
 */
using System;
namespace SolteRex
{
	/// <summary>
	/// serialcode_reward_id
	/// </summary>
	public sealed class SerialCodeRewardId : ICloneable, IEquatable<SerialCodeRewardId>
	{
		public ulong Value{ get; private set; }

		public SerialCodeRewardId()
		{
			this.Value = 0;
		}

		public SerialCodeRewardId(ulong x)
		{
			this.Value = x;
		}

		public object Clone()
		{
			return new SerialCodeRewardId(this.Value);
		}

		public override string ToString()
		{
			return this.Value.ToString();
		}

		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return this.Equals(o as SerialCodeRewardId);
		}

		public bool Equals(SerialCodeRewardId o)
		{
			// The overloaded == handles o == null by returning true, so this method yields false.
			if (o == null) return false;
			return this.Value.Equals(o.Value);
		}

		public static bool operator ==(SerialCodeRewardId x, SerialCodeRewardId y)
		{
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null)) return false;
			if (ReferenceEquals(y, null)) return false;
			return x.Value == y.Value;
		}

		public static bool operator !=(SerialCodeRewardId x, SerialCodeRewardId y)
		{
			return !(x == y);
		}

		public static explicit operator SerialCodeRewardId(ulong x)
		{
			return new SerialCodeRewardId(x);
		}

		public static explicit operator ulong(SerialCodeRewardId x)
		{
			// An explicit cast of a null reference throws NullReferenceException here.
			return x.Value;
		}

	}
}
