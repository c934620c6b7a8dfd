/*
 * Room entry request pairing a dungeon ID with the MatchingKey for the room. clear swaps both for
 * new objects, and Pack and Unpack go through Boxers and the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestDungeonRoomEntry
{
    public DungeonId	dungeonID = new DungeonId();	// ダンジョンID
    public MatchingKey	dungeonRoomKey = new MatchingKey();	// ダンジョンへの進入鍵

    //-- clear
    public 					void			clear()
    {
        dungeonID = new DungeonId();
        dungeonRoomKey = new MatchingKey();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomEntry(this));
    }

    //-- Unpack
    static public GmsvRequestDungeonRoomEntry	Unpack(byte[] bin)
    {   GmsvRequestDungeonRoomEntry     dst;
        Boxers.Unbox_GmsvRequestDungeonRoomEntry(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
