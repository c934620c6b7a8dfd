/*
 * Pairs a destination with the invitation wording. clear replaces the destination with a new
 * object and sets the text to an empty string, which matches the initial state. Conversion to and
 * from bytes goes through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvInviteAutomaticToParty
{

    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public string wordForInvitation = "";
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
destination = new DestinationFromPartyLobby();
wordForInvitation = "";
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvInviteAutomaticToParty(this));
}

public static GmsvInviteAutomaticToParty Unpack(byte[] bin)
{
    GmsvInviteAutomaticToParty result;
    Boxers.Unbox_GmsvInviteAutomaticToParty(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
