/*
 * Logout reply pairing a character UID with an e_LogoutResult. clear restores the UID to a new
 * object and the result to Success, and Pack and Unpack go through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターログアウト応答
public class GmsvCharLogoutRep
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID
    public e_LogoutResult	m_result;	// ログアウト結果

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
        m_result = e_LogoutResult.Success;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharLogoutRep(this));
    }

    //-- Unpack
    static public GmsvCharLogoutRep	Unpack(byte[] bin)
    {   GmsvCharLogoutRep               dst;
        Boxers.Unbox_GmsvCharLogoutRep(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
