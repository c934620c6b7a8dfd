/*
 * Character list request with no fields, so clear is empty. Pack and Unpack only send the instance
 * through the Boxers box or unbox call and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターリスト取得要求
public class GmsvRequestPlayerList
{

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPlayerList(this));
    }

    //-- Unpack
    static public GmsvRequestPlayerList	Unpack(byte[] bin)
    {   GmsvRequestPlayerList           dst;
        Boxers.Unbox_GmsvRequestPlayerList(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
