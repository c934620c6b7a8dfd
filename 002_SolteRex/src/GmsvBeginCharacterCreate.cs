/*
 * Holds one slot number as a MsgPack message. clear zeroes it, Pack boxes this instance with
 * Boxers and then encodes it to bytes, and Unpack decodes the bytes and unboxes them into a new
 * instance.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvBeginCharacterCreate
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
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvBeginCharacterCreate(this));
    }

    //-- Unpack
    static public GmsvBeginCharacterCreate	Unpack(byte[] bin)
    {   GmsvBeginCharacterCreate        dst;
        Boxers.Unbox_GmsvBeginCharacterCreate(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
