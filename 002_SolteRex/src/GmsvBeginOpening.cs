/*
 * One byte field, reset to zero by clear, that Pack serializes by boxing and then MsgPack encoding
 * and that Unpack reads back by decoding and then unboxing.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvBeginOpening
{
    public byte				slotNo;

    //-- clear
    public 					void			clear()
    {
        slotNo = 0;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvBeginOpening(this));
    }

    //-- Unpack
    static public GmsvBeginOpening	Unpack(byte[] bin)
    {   GmsvBeginOpening                dst;
        Boxers.Unbox_GmsvBeginOpening(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
