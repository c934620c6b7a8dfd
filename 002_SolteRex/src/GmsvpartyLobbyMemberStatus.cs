/*
 * Holds a destination, an array of t_LobbyMember entries and an isPartyLobby flag. members starts
 * as a zero-length array, not null, and returns to that on clear, which also replaces the
 * destination object. Boxers handles the byte conversion in both directions.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvpartyLobbyMemberStatus
{

    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public t_LobbyMember[] members = new t_LobbyMember[0];
    public bool isPartyLobby;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
destination = new DestinationFromPartyLobby();
members = new t_LobbyMember[0];
isPartyLobby = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvpartyLobbyMemberStatus(this));
}

public static GmsvpartyLobbyMemberStatus Unpack(byte[] bin)
{
    GmsvpartyLobbyMemberStatus result;
    Boxers.Unbox_GmsvpartyLobbyMemberStatus(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
