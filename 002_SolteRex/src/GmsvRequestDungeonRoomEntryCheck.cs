/*
 * Entry-check request identifying a room by matching UID and dungeon ID and supplying a pass
 * number. clear gives all three fields new objects, Pack boxes with Boxers and then
 * MsgPack-encodes, and Unpack decodes and then unboxes.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestDungeonRoomEntryCheck
{
    public MatchingUID	matchingUID = new MatchingUID();// マッチングUID
    public DungeonId	dungeonID = new DungeonId();	// ダンジョンID
    public MatchingPassNumber	passNumber = new MatchingPassNumber();	// パスワード

    //-- clear
    public 					void			clear()
    {
        matchingUID = new MatchingUID();
        dungeonID = new DungeonId();
        passNumber = new MatchingPassNumber();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomEntryCheck(this));
    }

    //-- Unpack
    static public GmsvRequestDungeonRoomEntryCheck	Unpack(byte[] bin)
    {   GmsvRequestDungeonRoomEntryCheck    dst;
        Boxers.Unbox_GmsvRequestDungeonRoomEntryCheck(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
