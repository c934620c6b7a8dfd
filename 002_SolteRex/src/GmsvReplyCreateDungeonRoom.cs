/*
 * Reply to a room creation request holding one e_ReplyCreateDungeonRoom result, which clear sets
 * to SUCCESS. Bytes are produced by Boxers boxing plus MsgPack encoding and read back in reverse.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvReplyCreateDungeonRoom
{
    public e_ReplyCreateDungeonRoom	result;	// 応答結果

    //-- clear
    public 					void			clear()
    {
        result = e_ReplyCreateDungeonRoom.SUCCESS;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvReplyCreateDungeonRoom(this));
    }

    //-- Unpack
    static public GmsvReplyCreateDungeonRoom	Unpack(byte[] bin)
    {   GmsvReplyCreateDungeonRoom  dst;
        Boxers.Unbox_GmsvReplyCreateDungeonRoom(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
