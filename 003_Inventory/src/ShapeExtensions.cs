/*
 * Deep-copies a character shape by MsgPack-encoding its boxed form and decoding it back.
 */
using SolteRex;

public static class ShapeExtensions
{
	public static t_CharShape Clone(this t_CharShape c)
	{
		t_CharShape result;
		Boxers.Unbox_t_CharShape(out result, MsgPackDecoder.Decode(MsgPackEncoder.Encode((object)Boxers.Box_t_CharShape(c))));
		return result;
	}
}
