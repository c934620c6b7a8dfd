/*
 * Holds a dungeon room pass number as a MatchingPassNumber object. clear swaps in a new instance,
 * and Pack and Unpack convert through the matching Boxers functions and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvCurrentDungeonRoomPassNumber
{
    public MatchingPassNumber	passNumber = new MatchingPassNumber();	// パスワード

    //-- clear
    public 					void			clear()
    {
        passNumber = new MatchingPassNumber();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvCurrentDungeonRoomPassNumber(this));
    }

    //-- Unpack
    static public GmsvCurrentDungeonRoomPassNumber	Unpack(byte[] bin)
    {   GmsvCurrentDungeonRoomPassNumber    dst;
        Boxers.Unbox_GmsvCurrentDungeonRoomPassNumber(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
