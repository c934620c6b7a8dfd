/*
 * Describes one invitation: the GameNo, matching key, inviting player's details, invited player,
 * wording, friend and guild flags, destination, invitation time and an automatic flag. Every
 * reference field starts as a new object or an empty string, every bool starts false, and clear
 * restores exactly that state.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class InvitationInformation
{

    public GameNo gmsvNo = new GameNo();
    public MatchingKey key = new MatchingKey();
    public PlayerForInviting invitingPlayer = new PlayerForInviting();
    public CharacterUID invitedPlayer = new CharacterUID();
    public string wordForInvitation = "";
    public bool isFriend;
    public bool isGuildMember;
    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    public ServerTime invitingTime = new ServerTime();
    public bool isAutomatic;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
gmsvNo = new GameNo();
key = new MatchingKey();
invitingPlayer = new PlayerForInviting();
invitedPlayer = new CharacterUID();
wordForInvitation = "";
isFriend = false;
isGuildMember = false;
destination = new DestinationFromPartyLobby();
invitingTime = new ServerTime();
isAutomatic = false;
    }

    
/// <summary>
/// Pack and Unpack let a single record be converted on its own through Boxers and the MsgPack
/// encoder and decoder, apart from any message that contains it.
/// </summary>
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_InvitationInformation(this));
}

public static InvitationInformation Unpack(byte[] bin)
{
    InvitationInformation result;
    Boxers.Unbox_InvitationInformation(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
