/*
 * Login request holding only a character UID. Pack boxes it through Boxers and MsgPack-encodes the
 * result, while Unpack decodes and unboxes into a new instance.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターログイン要求
public class GmsvCharLogin
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharLogin(this));
    }

    //-- Unpack
    static public GmsvCharLogin	Unpack(byte[] bin)
    {   GmsvCharLogin                   dst;
        Boxers.Unbox_GmsvCharLogin(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
