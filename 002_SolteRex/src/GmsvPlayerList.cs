/*
 * Character list reply made of a success flag plus an array of t_PlayerList entries, serialized
 * through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! キャラクターリスト送信
public class GmsvPlayerList
{
    public bool				m_success;	// 成否
    /// <summary>
    /// The array starts empty rather than null and clear empties it again, so code can read Length
    /// or loop over it without a null check.
    /// </summary>
    public t_PlayerList[]	m_playerList = new t_PlayerList[0];	// キャラクターリスト

    //-- clear
    public 					void			clear()
    {
        m_success = false;
        m_playerList = new t_PlayerList[0];
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerList(this));
    }

    //-- Unpack
    static public GmsvPlayerList	Unpack(byte[] bin)
    {   GmsvPlayerList                  dst;
        Boxers.Unbox_GmsvPlayerList(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
