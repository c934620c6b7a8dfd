/*
 * Creation reply holding a success flag and the resulting character UID. Pack boxes with Boxers
 * and then MsgPack-encodes, and Unpack MsgPack-decodes and then unboxes with Boxers.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクター作成応答
public class GmsvCharCreateRep
{
    public bool				m_success;	// 成否
    public CharacterUID		m_uid = new CharacterUID();	// キャラクターUID

    //-- clear
    public 					void			clear()
    {
        m_success = false;
        m_uid = new CharacterUID();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCharCreateRep(this));
    }

    //-- Unpack
    static public GmsvCharCreateRep	Unpack(byte[] bin)
    {   GmsvCharCreateRep               dst;
        Boxers.Unbox_GmsvCharCreateRep(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
