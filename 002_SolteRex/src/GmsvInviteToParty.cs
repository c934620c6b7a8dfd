/*
 * Carries an array of SendingInvitation entries, each with its own invited player, wording and
 * destination. The array starts empty and returns to empty on clear, and Boxers handles the byte
 * conversion.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvInviteToParty
{

    public SendingInvitation[] invitations = new SendingInvitation[0];
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        invitations = new SendingInvitation[0];
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvInviteToParty(this));
}

public static GmsvInviteToParty Unpack(byte[] bin)
{
    GmsvInviteToParty result;
    Boxers.Unbox_GmsvInviteToParty(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
