/*
 * Area map open request with three booleans, isParty, isLeader and showingBreakup, plus the floor
 * ID to return to. clear sets the flags false and makes a new MapId, and serialization goes
 * through Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestOpenAreaMap
{
    public bool				isParty;
    public bool				isLeader;
    public bool				showingBreakup;
    public MapId			prevFloorId = new MapId();	// 戻る先のフロアID

    //-- clear
    public 					void			clear()
    {
        isParty = false;
        isLeader = false;
        showingBreakup = false;
        prevFloorId = new MapId();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestOpenAreaMap(this));
    }

    //-- Unpack
    static public GmsvRequestOpenAreaMap	Unpack(byte[] bin)
    {   GmsvRequestOpenAreaMap          dst;
        Boxers.Unbox_GmsvRequestOpenAreaMap(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
