/*
 * Field-less message with an empty clear and no data to carry. Pack and Unpack only pass the
 * instance through Boxers and the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvKillSessionByOverridden
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvKillSessionByOverridden(this));
    }

    //-- Unpack
    static public GmsvKillSessionByOverridden	Unpack(byte[] bin)
    {   GmsvKillSessionByOverridden     dst;
        Boxers.Unbox_GmsvKillSessionByOverridden(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
