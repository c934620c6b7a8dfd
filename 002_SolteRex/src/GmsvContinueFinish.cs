/*
 * Field-less message whose clear does nothing. It is converted to bytes by Boxers boxing plus
 * MsgPack encoding and back by decoding plus unboxing.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvContinueFinish
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvContinueFinish(this));
    }

    //-- Unpack
    static public GmsvContinueFinish	Unpack(byte[] bin)
    {   GmsvContinueFinish              dst;
        Boxers.Unbox_GmsvContinueFinish(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
