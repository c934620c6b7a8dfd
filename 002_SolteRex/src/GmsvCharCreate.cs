/*
 * Character creation request bundling the slot, name, class, style and invitation code. Pack hands
 * the whole object graph to Boxers before MsgPack encoding, and Unpack decodes the bytes, unboxes
 * them into the out variable and returns it.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター作成要求
public class GmsvCharCreate
{
    public byte				m_slotNo;	// スロット番号
    public string			m_name = "";	// キャラクター名
    public e_Class			m_class;	// クラスタイプ
    public t_PlayerStyle	m_style = new t_PlayerStyle();	//スタイル
    public InvitationCode	m_invitationCode = new InvitationCode();	// 招待コード

    //-- clear
    public 					void			clear()
    {
        m_slotNo = 0;
        m_name = "";
        // m_class has no initializer, so a new instance holds the enum's default value, while
        // clear sets Fighter explicitly.
        m_class = e_Class.Fighter;
        m_style = new t_PlayerStyle();
        m_invitationCode = new InvitationCode();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharCreate(this));
    }

    //-- Unpack
    static public GmsvCharCreate	Unpack(byte[] bin)
    {   GmsvCharCreate                  dst;
        Boxers.Unbox_GmsvCharCreate(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
