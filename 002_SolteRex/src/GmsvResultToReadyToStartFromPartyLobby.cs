/*
 * Carries a single bool result, which is false on construction and after clear. Pack boxes and
 * encodes the object, and Unpack decodes bytes and unboxes them into a new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvResultToReadyToStartFromPartyLobby
{

    public bool result;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        result = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToReadyToStartFromPartyLobby(this));
}

public static GmsvResultToReadyToStartFromPartyLobby Unpack(byte[] bin)
{
    GmsvResultToReadyToStartFromPartyLobby result;
    Boxers.Unbox_GmsvResultToReadyToStartFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
