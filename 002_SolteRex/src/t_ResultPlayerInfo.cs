/*
 * Player summary that GmsvResultInfo uses for its top damage and top kill entries, holding a
 * level, name, class, UID and guild ID. clear replaces each object field with a new instance,
 * empties the name and sets Fighter, and serialization uses Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class t_ResultPlayerInfo
{
    public CharacterLevel	m_lv = new CharacterLevel();	// キャラクターレベル
    public string			m_name = "";	// キャラクター名
    public e_Class			m_class;	// クラスタイプ
    public CharacterUID		m_cuid = new CharacterUID();	// キャラクターUID
    public GuildID			m_guildId = new GuildID();	// ギルドID

    //-- clear
    public 					void			clear()
    {
        m_lv = new CharacterLevel();
        m_name = "";
        m_class = e_Class.Fighter;
        m_cuid = new CharacterUID();
        m_guildId = new GuildID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_t_ResultPlayerInfo(this));
    }

    //-- Unpack
    static public t_ResultPlayerInfo	Unpack(byte[] bin)
    {   t_ResultPlayerInfo              dst;
        Boxers.Unbox_t_ResultPlayerInfo(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
