/*
 * One character list entry with a UID, name, level and class, used as the element type of
 * GmsvPlayerList's array. Its own Pack and Unpack convert it through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class t_PlayerList
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID
    public string			m_name = "";	// キャラクター名
    public CharacterLevel	m_level = new CharacterLevel();	// キャラクターレベル
    public e_Class			m_class;	// クラスタイプ

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
        m_name = "";
        m_level = new CharacterLevel();
        m_class = e_Class.Fighter;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_t_PlayerList(this));
    }

    //-- Unpack
    static public t_PlayerList	Unpack(byte[] bin)
    {   t_PlayerList                    dst;
        Boxers.Unbox_t_PlayerList(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
