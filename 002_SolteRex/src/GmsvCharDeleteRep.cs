/*
 * Delete reply carrying a success flag together with the slot number and UID. clear resets all
 * three, and the bytes go through Boxers and MsgPack in both directions.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター削除応答
public class GmsvCharDeleteRep
{
    public bool				m_success;	// 成否
    public byte				m_slotNo;	// スロット番号
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID

    //-- clear
    public 					void			clear()
    {
        m_success = false;
        m_slotNo = 0;
        m_uid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharDeleteRep(this));
    }

    //-- Unpack
    static public GmsvCharDeleteRep	Unpack(byte[] bin)
    {   GmsvCharDeleteRep               dst;
        Boxers.Unbox_GmsvCharDeleteRep(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
