/*
 * Delete request naming a character by both slot number and UID. clear zeroes the slot and
 * replaces the UID with a new object, and Pack and Unpack wrap the Boxers and MsgPack calls.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター削除要求
public class GmsvCharDelete
{
    public byte				m_slotNo;	// スロット番号
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID

    //-- clear
    public 					void			clear()
    {
        m_slotNo = 0;
        m_uid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharDelete(this));
    }

    //-- Unpack
    static public GmsvCharDelete	Unpack(byte[] bin)
    {   GmsvCharDelete                  dst;
        Boxers.Unbox_GmsvCharDelete(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
