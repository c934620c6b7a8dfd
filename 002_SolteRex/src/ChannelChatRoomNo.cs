/*
 * Wraps a uint room number in an immutable reference type that orders, hashes and tests equality
 * by that number, and can also be compared directly with a bare uint. Value is assigned only in
 * the constructors, so an instance never changes once built. The relational and equality operators
 * treat null as smaller than, and unequal to, any instance.
 */
namespace SolteRex {
	public sealed class ChannelChatRoomNo: System.ICloneable, System.IComparable<ChannelChatRoomNo>, System.IEquatable<ChannelChatRoomNo>, System.IEquatable<uint> {
		public uint Value { get; private set; }
		public ChannelChatRoomNo ()
		{
			Value = 0;
		}
		public ChannelChatRoomNo (uint x)
		{
			Value = x;
		}
		public object Clone ()
		{
			return new ChannelChatRoomNo (Value);
		}
		public override string ToString ()
		{
			return Value.ToString ();
		}
		public int CompareTo (ChannelChatRoomNo o)
		{
			// A null argument yields 1, so any instance sorts after null, the same order the
			// operators below use.
			if (object.ReferenceEquals (o, null))
				return 1;
			return Value.CompareTo (o.Value);
		}
		public static bool operator < (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			// With x null the result is true only for a non-null y, so null < null is false while
			// null < new ChannelChatRoomNo(0) is true.
			if (!object.ReferenceEquals (x, null))
				return x.CompareTo (y) < 0;
			return !object.ReferenceEquals (y, null);
		}
		public static bool operator <= (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			return object.ReferenceEquals (x, null) || x.CompareTo (y) <= 0;
		}
		public static bool operator > (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			if (!object.ReferenceEquals (y, null))
				return y.CompareTo (x) < 0;
			return !object.ReferenceEquals (x, null);
		}
		public static bool operator >= (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			return object.ReferenceEquals (y, null) || y.CompareTo (x) <= 0;
		}
		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}
		public override bool Equals (object o)
		{
			return Equals (o as ChannelChatRoomNo);
		}
		public bool Equals (ChannelChatRoomNo o)
		{
			if (!object.ReferenceEquals (o, null))
				return Value.Equals (o.Value);
			return false;
		}
		public static bool operator == (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			if (object.ReferenceEquals (x, y))
				return true;
			// Reached only when exactly one side is null, because identical references, including
			// two nulls, returned above; this keeps x.Value from being read on null.
			if (!object.ReferenceEquals (x, y) && (object.ReferenceEquals (x, null) || object.ReferenceEquals (y, null)))
				return false;
			return x.Value == y.Value;
		}
		public static bool operator != (ChannelChatRoomNo x, ChannelChatRoomNo y)
		{
			return !(x == y);
		}
		public bool Equals (uint x)
		{
			return Value.Equals (x);
		}
		public static bool operator == (ChannelChatRoomNo x, uint y)
		{
			// A null instance never equals any uint, so null == 0 is false and null != 0 is true.
			if (object.ReferenceEquals (x, null))
				return false;
			return x.Value == y;
		}
		public static bool operator != (ChannelChatRoomNo x, uint y)
		{
			return !(x == y);
		}
		public static bool operator == (uint x, ChannelChatRoomNo y)
		{
			if (object.ReferenceEquals (y, null))
				return false;
			return x == y.Value;
		}
		public static bool operator != (uint x, ChannelChatRoomNo y)
		{
			return !(x == y);
		}
		public static explicit operator ChannelChatRoomNo (uint x)
		{
			return new ChannelChatRoomNo (x);
		}
		/// <summary>
		/// x must not be null, since reading Value through a null reference throws
		/// NullReferenceException.
		/// </summary>
		public static explicit operator uint (ChannelChatRoomNo x)
		{
			return x.Value;
		}
	}
}
