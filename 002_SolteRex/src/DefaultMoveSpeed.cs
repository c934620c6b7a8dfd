namespace SolteRex
{
	/// <summary>
	/// Default Move Speed.
	/// </summary>
	public class DefaultMoveSpeed
	{
		public readonly static float Stop = 0.0f;   ///< Stop

		public readonly static float Walk = 1.4f;   ///< Walk (Not Used)

		public readonly static float Run = 4.62f;   ///< Run

		public readonly static float Lock = 3.0f;   ///< Locked On Target

		/// <summary>
		/// Empty because every field is static readonly; an instance has no state of its own to
		/// reset.
		/// </summary>
		public void clear()
		{
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_DefaultMoveSpeed(this));
		}
		public static DefaultMoveSpeed Unpack(byte[] bin)
		{
			DefaultMoveSpeed __x;
			Boxers.Unbox_DefaultMoveSpeed(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
