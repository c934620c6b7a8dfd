/*
 * Login failure reply holding one e_LoginFailedReason. clear sets it to Banned explicitly, while a
 * new instance starts at the enum's default value, and serialization goes through Boxers and
 * MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! ログイン失敗応答
public class GmsvLoginFailed
{
    public e_LoginFailedReason	reason;	// 理由

    //-- clear
    public 					void			clear()
    {
        reason = e_LoginFailedReason.Banned;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvLoginFailed(this));
    }

    //-- Unpack
    static public GmsvLoginFailed	Unpack(byte[] bin)
    {   GmsvLoginFailed                 dst;
        Boxers.Unbox_GmsvLoginFailed(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
