/*
 * Level-up message carrying the character UID, the new level, current and maximum HP and MP as
 * doubles, and the current experience. Pack boxes all of it through Boxers before MsgPack
 * encoding, and Unpack reverses that.
 */
using MsgPack;

namespace   SolteRex
{
//! レベルアップ
public class GmsvLvUp
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID
    public CharacterLevel	m_lv = new CharacterLevel();	// キャラクターレベル
    public double			m_nowHP;	// 現在のHP
    public double			m_maxHP;	// 最大HP
    public double			m_nowMP;	// 現在のMP
    public double			m_maxMP;	// 最大MP
    public uint				m_nowExp;	// 現在の経験値

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
        m_lv = new CharacterLevel();
        // clear zeroes the four HP and MP values and the experience count, and replaces the UID
        // and level with new objects.
        m_nowHP = 0;
        m_maxHP = 0;
        m_nowMP = 0;
        m_maxMP = 0;
        m_nowExp = 0;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvLvUp(this));
    }

    //-- Unpack
    static public GmsvLvUp	Unpack(byte[] bin)
    {   GmsvLvUp                        dst;
        Boxers.Unbox_GmsvLvUp(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
