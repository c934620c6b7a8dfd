/*
 * Entry-check reply returning a result code together with the MatchingKey for the room. clear
 * resets the result to SUCCESS and replaces the key with a new object, and serialization runs
 * through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyDungeonRoomEntryCheck
{
    public e_ReplyEntryDungeonRoom	result;	// 応答結果
    public MatchingKey	dungeonRoomKey = new MatchingKey();	// ダンジョンへの進入鍵

    //-- clear
    public 					void			clear()
    {
        result = e_ReplyEntryDungeonRoom.SUCCESS;
        dungeonRoomKey = new MatchingKey();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomEntryCheck(this));
    }

    //-- Unpack
    static public GmsvReplyDungeonRoomEntryCheck	Unpack(byte[] bin)
    {   GmsvReplyDungeonRoomEntryCheck  dst;
        Boxers.Unbox_GmsvReplyDungeonRoomEntryCheck(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
