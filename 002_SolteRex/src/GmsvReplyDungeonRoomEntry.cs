/*
 * Room entry reply holding one e_ReplyEntryDungeonRoom result, which clear resets to SUCCESS. It
 * travels as bytes via the Boxers box and unbox pair and the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyDungeonRoomEntry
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
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomEntry(this));
    }

    //-- Unpack
    static public GmsvReplyDungeonRoomEntry	Unpack(byte[] bin)
    {   GmsvReplyDungeonRoomEntry       dst;
        Boxers.Unbox_GmsvReplyDungeonRoomEntry(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
