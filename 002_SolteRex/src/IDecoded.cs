namespace SolteRex
{
	/// <summary>
	/// A decoded MessagePack value, read on demand (MsgPackDecoded). Each Unbox call consumes one
	/// value and throws FormatException when none is left; UnboxArray consumes only the array header,
	/// and its elements must be read in order before the next sibling.
	/// </summary>
	public interface IDecoded
	{
		bool UnboxBool();
		byte UnboxByte();
		sbyte UnboxSByte();
		short UnboxShort();
		ushort UnboxUShort();
		int UnboxInt();
		uint UnboxUInt();
		long UnboxLong();
		ulong UnboxULong();
		float UnboxFloat();
		double UnboxDouble();
		string UnboxString();
		IDecoded[] UnboxArray();
	}
}
