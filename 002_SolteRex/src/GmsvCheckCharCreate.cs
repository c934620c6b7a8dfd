/*
 * Message with no fields, so clear is empty. Pack still boxes this instance through Boxers before
 * MsgPack encoding, and Unpack returns whatever instance the matching unbox produces.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvCheckCharCreate
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCheckCharCreate(this));
    }

    //-- Unpack
    static public GmsvCheckCharCreate	Unpack(byte[] bin)
    {   GmsvCheckCharCreate             dst;
        Boxers.Unbox_GmsvCheckCharCreate(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
