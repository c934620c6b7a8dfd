/*
 * Reply holding one e_ReplyEntryDungeonRoom result. clear sets SUCCESS, while a new instance
 * starts at the enum's default, and serialization uses Boxers with MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyDungeonRoomAutoSelectEntry
{
    public e_ReplyEntryDungeonRoom	result;	// 応答結果

    //-- clear
    public 					void			clear()
    {
        result = e_ReplyEntryDungeonRoom.SUCCESS;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomAutoSelectEntry(this));
    }

    //-- Unpack
    static public GmsvReplyDungeonRoomAutoSelectEntry	Unpack(byte[] bin)
    {   GmsvReplyDungeonRoomAutoSelectEntry dst;
        Boxers.Unbox_GmsvReplyDungeonRoomAutoSelectEntry(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
