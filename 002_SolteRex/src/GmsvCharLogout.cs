/*
 * Logout request holding one character UID. clear resets it to a new CharacterUID, Pack boxes it
 * with Boxers and then encodes with MsgPack, and Unpack reverses both steps.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターログアウト要求
public class GmsvCharLogout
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
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharLogout(this));
    }

    //-- Unpack
    static public GmsvCharLogout	Unpack(byte[] bin)
    {   GmsvCharLogout                  dst;
        Boxers.Unbox_GmsvCharLogout(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
