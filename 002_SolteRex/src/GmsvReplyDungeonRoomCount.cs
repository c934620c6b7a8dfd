/*
 * Reply listing dungeon room counts as a DungeonRoomCount array that starts empty, not null, and
 * that clear empties again. Pack boxes through Boxers and then MsgPack-encodes, and Unpack
 * reverses it.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyDungeonRoomCount
{
    public DungeonRoomCount[]	dungeonRoomCount = new DungeonRoomCount[0];	// ダンジョンルーム個数

    //-- clear
    public 					void			clear()
    {
        dungeonRoomCount = new DungeonRoomCount[0];
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomCount(this));
    }

    //-- Unpack
    static public GmsvReplyDungeonRoomCount	Unpack(byte[] bin)
    {   GmsvReplyDungeonRoomCount       dst;
        Boxers.Unbox_GmsvReplyDungeonRoomCount(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
