/*
 * Exposes the static readonly SystemMaxNum, fixed at 3u, which clear cannot change. The class has
 * no instance fields, yet Pack and Unpack still pass instances through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class t_PlayerListConst
{
    public static readonly		uint		SystemMaxNum = 3u;	// システム上の最大キャラクター数

    //-- clear
    public 					void			clear()
    {
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_t_PlayerListConst(this));
    }

    //-- Unpack
    static public t_PlayerListConst	Unpack(byte[] bin)
    {   t_PlayerListConst               dst;
        Boxers.Unbox_t_PlayerListConst(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
