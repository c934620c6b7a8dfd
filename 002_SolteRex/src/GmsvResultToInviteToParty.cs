/*
 * Carries an InvitingToPartyLobbyResult code, the destination, two unsigned counts and an
 * isAutomatic flag. Pack boxes the object and encodes it, and Unpack decodes and unboxes into a
 * new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvResultToInviteToParty
{

    public InvitingToPartyLobbyResult result;
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public uint successNumber;
    public uint totalNumber;
    public bool isAutomatic;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
// result has no initializer, so a new instance holds the enum's zero value, whereas clear sets
// NGWord. The counts reset to 0u and, being uint, can never hold a negative value.
result = InvitingToPartyLobbyResult.NGWord;
destination = new DestinationFromPartyLobby();
successNumber = 0u;
totalNumber = 0u;
isAutomatic = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToInviteToParty(this));
}

public static GmsvResultToInviteToParty Unpack(byte[] bin)
{
    GmsvResultToInviteToParty result;
    Boxers.Unbox_GmsvResultToInviteToParty(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
