/*
 * Describes one outgoing invitation: the invited player, the wording and the destination. clear
 * replaces the id and destination with new objects and empties the text, matching a new instance.
 * Pack and Unpack convert one entry through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class SendingInvitation
{

    public CharacterUID invitedPlayer = new CharacterUID();
    public string wordForInvitation = "";
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
invitedPlayer = new CharacterUID();
wordForInvitation = "";
destination = new DestinationFromPartyLobby();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_SendingInvitation(this));
}

public static SendingInvitation Unpack(byte[] bin)
{
    SendingInvitation result;
    Boxers.Unbox_SendingInvitation(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
