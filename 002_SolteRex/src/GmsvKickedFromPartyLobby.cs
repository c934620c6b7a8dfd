/*
 * Wraps a GmsvWarp object in warpParameter. clear replaces it with a new GmsvWarp rather than
 * clearing the existing one. Pack and Unpack go through Boxers and the MsgPack encoder and
 * decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvKickedFromPartyLobby
{

    public GmsvWarp warpParameter = new GmsvWarp();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        warpParameter = new GmsvWarp();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvKickedFromPartyLobby(this));
}

public static GmsvKickedFromPartyLobby Unpack(byte[] bin)
{
    GmsvKickedFromPartyLobby result;
    Boxers.Unbox_GmsvKickedFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
