/*
 * Carries one ready flag, which is false on construction and after clear. Pack and Unpack convert
 * it to and from bytes through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvReadyToStartFromPartyLobby
{

    public bool ready;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        ready = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvReadyToStartFromPartyLobby(this));
}

public static GmsvReadyToStartFromPartyLobby Unpack(byte[] bin)
{
    GmsvReadyToStartFromPartyLobby result;
    Boxers.Unbox_GmsvReadyToStartFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
