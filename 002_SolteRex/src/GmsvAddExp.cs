/*
 * Message pairing a character UID with an amount of experience to add. Pack and Unpack go through
 * the matching Boxers pair and the MsgPack encoder and decoder, and clear swaps in a fresh
 * CharacterUID.
 */
using MsgPack;

namespace   SolteRex
{
//! 経験値加算
public class GmsvAddExp
{
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID
    public uint				m_exp;	// 加算経験値

    //-- clear
    public 					void			clear()
    {
        m_uid = new CharacterUID();
        m_exp = 0;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvAddExp(this));
    }

    //-- Unpack
    static public GmsvAddExp	Unpack(byte[] bin)
    {   GmsvAddExp                      dst;
        Boxers.Unbox_GmsvAddExp(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
