/*
 * Carries an array of InvitationInformation records, which is empty rather than null on
 * construction and after clear. Pack boxes and encodes the whole object, and Unpack decodes bytes
 * and unboxes them into a new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvInvitationToMe
{

    public InvitationInformation[] invitations = new InvitationInformation[0];
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        invitations = new InvitationInformation[0];
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvInvitationToMe(this));
}

public static GmsvInvitationToMe Unpack(byte[] bin)
{
    GmsvInvitationToMe result;
    Boxers.Unbox_GmsvInvitationToMe(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
