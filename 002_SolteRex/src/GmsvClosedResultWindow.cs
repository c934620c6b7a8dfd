/*
 * Empty message with no fields, so clear has nothing to reset. Pack and Unpack only route the
 * instance through the Boxers pair and the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvClosedResultWindow
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvClosedResultWindow(this));
    }

    //-- Unpack
    static public GmsvClosedResultWindow	Unpack(byte[] bin)
    {   GmsvClosedResultWindow          dst;
        Boxers.Unbox_GmsvClosedResultWindow(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
