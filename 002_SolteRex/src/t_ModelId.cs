namespace SolteRex
{
	/// <summary>
	/// Model Parts ID.
	/// </summary>
	public class t_ModelId
	{

		public uint   m_id;   ///< Model ID.
		public uint   m_color;   ///< Color ID.

		public void clear()
		{
			// Both reset to zero, the same state a newly constructed instance starts in.
			m_id = 0;
			m_color = 0;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_ModelId(this));
		}
		public static t_ModelId Unpack(byte[] bin)
		{
			t_ModelId __x;
			Boxers.Unbox_t_ModelId(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
