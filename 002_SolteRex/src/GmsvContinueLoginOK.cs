/*
 * Continue-login reply that nests whole GmsvWarp, GmsvPreloadData and GmsvResultInfo messages
 * beside the server identity, character UID and invitation code. Pack hands the full object graph
 * to Boxers in one call before MsgPack encoding.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvContinueLoginOK
{
    public string			serverIdentity = "";
    public CharacterUID		character = new CharacterUID();	// キャラクターUID
    public InvitationCode	invitationCode = new InvitationCode();
    public GmsvWarp			warp = new GmsvWarp();
    public GmsvPreloadData	preload = new GmsvPreloadData();
    public GmsvResultInfo	result = new GmsvResultInfo();

    //-- clear
    public 					void			clear()
    {
        serverIdentity = "";
        character = new CharacterUID();
        invitationCode = new InvitationCode();
        // clear builds fresh nested message objects instead of calling their clear methods, so
        // references taken earlier still point at the old, unchanged objects.
        warp = new GmsvWarp();
        preload = new GmsvPreloadData();
        result = new GmsvResultInfo();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvContinueLoginOK(this));
    }

    //-- Unpack
    static public GmsvContinueLoginOK	Unpack(byte[] bin)
    {   GmsvContinueLoginOK             dst;
        Boxers.Unbox_GmsvContinueLoginOK(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
