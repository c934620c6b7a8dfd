/*
 * Carries the inviting player's CharacterUID, a destination and a MatchingKey together. clear
 * replaces all three with new objects, so references taken earlier still see the old values. Pack
 * boxes and encodes the object, and Unpack decodes the bytes and then lets Boxers fill a new
 * instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvWarpToPartyLobbyWithAcceptance
{

    public CharacterUID invitingPlayer = new CharacterUID();
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public MatchingKey key = new MatchingKey();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
invitingPlayer = new CharacterUID();
destination = new DestinationFromPartyLobby();
key = new MatchingKey();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvWarpToPartyLobbyWithAcceptance(this));
}

public static GmsvWarpToPartyLobbyWithAcceptance Unpack(byte[] bin)
{
    GmsvWarpToPartyLobbyWithAcceptance result;
    Boxers.Unbox_GmsvWarpToPartyLobbyWithAcceptance(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
