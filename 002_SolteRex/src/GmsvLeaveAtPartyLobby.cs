/*
 * Has no fields, so its type is all it carries and clear does nothing. Pack and Unpack still pass
 * through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvLeaveAtPartyLobby
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvLeaveAtPartyLobby(this));
}

public static GmsvLeaveAtPartyLobby Unpack(byte[] bin)
{
    GmsvLeaveAtPartyLobby result;
    Boxers.Unbox_GmsvLeaveAtPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
