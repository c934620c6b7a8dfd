/*
 * Wraps one DestinationFromPartyLobby so it can travel as its own message. clear replaces the
 * nested destination with a new object instead of calling its clear, so any other holder of the
 * old destination sees no change. Bytes pass through Boxers.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvCheckStaminaOfSelectedDestination
{

    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
destination = new DestinationFromPartyLobby();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckStaminaOfSelectedDestination(this));
}

public static GmsvCheckStaminaOfSelectedDestination Unpack(byte[] bin)
{
    GmsvCheckStaminaOfSelectedDestination result;
    Boxers.Unbox_GmsvCheckStaminaOfSelectedDestination(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
