/*
 * Auto-select entry request naming a dungeon group and a difficulty. clear replaces the group ID
 * with a new object and sets NORMAL, whereas the declaration leaves difficulty at the enum's
 * default; serialization uses Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestDungeonRoomAutoSelectEntry
{
    public DungeonGroupId	dungeonGroupID = new DungeonGroupId();	// ダンジョングループID
    public e_DungeonRoomListDifficulty	difficulty;	// 難易度タイプ

    //-- clear
    public 					void			clear()
    {
        dungeonGroupID = new DungeonGroupId();
        difficulty = e_DungeonRoomListDifficulty.NORMAL;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomAutoSelectEntry(this));
    }

    //-- Unpack
    static public GmsvRequestDungeonRoomAutoSelectEntry	Unpack(byte[] bin)
    {   GmsvRequestDungeonRoomAutoSelectEntry   dst;
        Boxers.Unbox_GmsvRequestDungeonRoomAutoSelectEntry(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
