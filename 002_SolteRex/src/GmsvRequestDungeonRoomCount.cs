/*
 * Count request without fields, so clear has no state to reset. Pack and Unpack only pass the
 * instance through the Boxers pair and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestDungeonRoomCount
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomCount(this));
    }

    //-- Unpack
    static public GmsvRequestDungeonRoomCount	Unpack(byte[] bin)
    {   GmsvRequestDungeonRoomCount     dst;
        Boxers.Unbox_GmsvRequestDungeonRoomCount(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
