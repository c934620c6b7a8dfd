/*
 * No-field message with an empty clear. Pack and Unpack route the instance only through the Boxers
 * box or unbox function and the MsgPack encoder or decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvWaitByLeaderInDungeon
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvWaitByLeaderInDungeon(this));
    }

    //-- Unpack
    static public GmsvWaitByLeaderInDungeon	Unpack(byte[] bin)
    {   GmsvWaitByLeaderInDungeon       dst;
        Boxers.Unbox_GmsvWaitByLeaderInDungeon(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
