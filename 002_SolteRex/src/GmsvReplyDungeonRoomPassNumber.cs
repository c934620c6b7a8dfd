/*
 * Pass-number reply carrying room information and an e_ReplyPassNumberDungeonRoom result. clear
 * builds a new DungeonRoomInfo and sets SUCCESS, and Pack and Unpack hand the object to Boxers and
 * MsgPack in either direction.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyDungeonRoomPassNumber
{
    public					DungeonRoomInfo			roomInfo = new DungeonRoomInfo();	// 部屋情報
    public					e_ReplyPassNumberDungeonRoom	result;	// 応答結果

    //-- clear
    public 					void			clear()
    {
        roomInfo = new DungeonRoomInfo();
        result = e_ReplyPassNumberDungeonRoom.SUCCESS;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomPassNumber(this));
    }

    //-- Unpack
    static public GmsvReplyDungeonRoomPassNumber	Unpack(byte[] bin)
    {   GmsvReplyDungeonRoomPassNumber  dst;
        Boxers.Unbox_GmsvReplyDungeonRoomPassNumber(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
