/*
 * Result of the deletion permission check, holding a CheckingToAllowCharDeleteResult plus the UID
 * it applies to. clear sets Success and a new UID, while a new instance starts with the enum's
 * default result; Pack and Unpack pass through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター削除許可確認の結果
public class GmsvResultOfCheckingToAllowCharDelete
{
    public CheckingToAllowCharDeleteResult	result;	// 成否
    public CharacterUID		cuid = new CharacterUID();

    //-- clear
    public 					void			clear()
    {
        result = CheckingToAllowCharDeleteResult.Success;
        cuid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvResultOfCheckingToAllowCharDelete(this));
    }

    //-- Unpack
    static public GmsvResultOfCheckingToAllowCharDelete	Unpack(byte[] bin)
    {   GmsvResultOfCheckingToAllowCharDelete   dst;
        Boxers.Unbox_GmsvResultOfCheckingToAllowCharDelete(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
