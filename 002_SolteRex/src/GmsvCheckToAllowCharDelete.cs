/*
 * Request carrying the UID of a character whose deletion is to be checked. clear replaces cuid
 * with a new object, and Pack and Unpack pass through the Boxers pair and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター削除許可確認を求める要求
public class GmsvCheckToAllowCharDelete
{
    public CharacterUID		cuid = new CharacterUID();

    //-- clear
    public 					void			clear()
    {
        cuid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCheckToAllowCharDelete(this));
    }

    //-- Unpack
    static public GmsvCheckToAllowCharDelete	Unpack(byte[] bin)
    {   GmsvCheckToAllowCharDelete      dst;
        Boxers.Unbox_GmsvCheckToAllowCharDelete(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
