/*
 * Reply holding one boolean, isFirstCharacterCreate, which clear sets to false. Serialization
 * boxes via Boxers and then MsgPack-encodes, and Unpack does the reverse.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvCheckCharCreateRep
{
    public bool				isFirstCharacterCreate;	// イベント開始フラグ

    //-- clear
    public 					void			clear()
    {
        isFirstCharacterCreate = false;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCheckCharCreateRep(this));
    }

    //-- Unpack
    static public GmsvCheckCharCreateRep	Unpack(byte[] bin)
    {   GmsvCheckCharCreateRep          dst;
        Boxers.Unbox_GmsvCheckCharCreateRep(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
