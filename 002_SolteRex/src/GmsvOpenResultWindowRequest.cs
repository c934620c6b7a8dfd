/*
 * Message with no fields, so clear is empty. Pack and Unpack just send the instance through the
 * Boxers box or unbox call and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvOpenResultWindowRequest
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvOpenResultWindowRequest(this));
    }

    //-- Unpack
    static public GmsvOpenResultWindowRequest	Unpack(byte[] bin)
    {   GmsvOpenResultWindowRequest     dst;
        Boxers.Unbox_GmsvOpenResultWindowRequest(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
