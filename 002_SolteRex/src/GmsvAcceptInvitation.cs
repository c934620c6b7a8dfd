/*
 * Carries the inviting player's CharacterUID and an invitation ServerTime. clear replaces both
 * with new instances instead of editing them, so anything still holding the old objects keeps
 * their values. Pack and Unpack convert to and from bytes through Boxers and the MsgPack encoder
 * and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvAcceptInvitation
{

    public CharacterUID invitingPlayer = new CharacterUID();
    public ServerTime invitingTime = new ServerTime();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
invitingPlayer = new CharacterUID();
invitingTime = new ServerTime();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvAcceptInvitation(this));
}

public static GmsvAcceptInvitation Unpack(byte[] bin)
{
    GmsvAcceptInvitation result;
    Boxers.Unbox_GmsvAcceptInvitation(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
