/*
 * Bundles the inviting player's details, a matching key, a destination and an outcome code into
 * one reply. Pack boxes it through Boxers before encoding, and Unpack decodes the bytes and
 * unboxes them into a new object.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvAcceptInvitationResult
{

    public PlayerForInviting invitingPlayer = new PlayerForInviting();
    public MatchingKey key = new MatchingKey();
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public AcceptingInvitationResult result;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
invitingPlayer = new PlayerForInviting();
key = new MatchingKey();
destination = new DestinationFromPartyLobby();
// result has no initializer, so a new instance starts at the enum's zero value, while clear sets
// Success by name.
result = AcceptingInvitationResult.Success;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptInvitationResult(this));
}

public static GmsvAcceptInvitationResult Unpack(byte[] bin)
{
    GmsvAcceptInvitationResult result;
    Boxers.Unbox_GmsvAcceptInvitationResult(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
