/*
 * Pairs a bool result with a DestinationFromPartyLobby. On clear they return to false and a new
 * destination object. Pack and Unpack move the pair to and from bytes through Boxers and the
 * MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvResultToSelectDestinationAtPartyLobby
{

    public bool result;
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
result = false;
destination = new DestinationFromPartyLobby();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToSelectDestinationAtPartyLobby(this));
}

public static GmsvResultToSelectDestinationAtPartyLobby Unpack(byte[] bin)
{
    GmsvResultToSelectDestinationAtPartyLobby result;
    Boxers.Unbox_GmsvResultToSelectDestinationAtPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
