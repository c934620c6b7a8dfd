/*
 * Login reply with a UID, class, invitation code and success flag. It is converted to and from
 * bytes through the Boxers box and unbox pair plus the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターログイン応答
public class GmsvCharLoginRep
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID
    public e_Class			m_class;	// クラスタイプ
    public InvitationCode	m_invitationCode = new InvitationCode();	// 招待コード
    public bool				m_success;	// 成否

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
        // The class field has no initializer and starts at the enum's default, while clear sets
        // Fighter and success false explicitly.
        m_class = e_Class.Fighter;
        m_invitationCode = new InvitationCode();
        m_success = false;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharLoginRep(this));
    }

    //-- Unpack
    static public GmsvCharLoginRep	Unpack(byte[] bin)
    {   GmsvCharLoginRep                dst;
        Boxers.Unbox_GmsvCharLoginRep(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
