/*
 * Has no fields, so the type itself is the whole message and clear is an empty body. Pack encodes
 * what Boxers produces, and Unpack decodes bytes and unboxes them.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvRequestInvitationToMe
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestInvitationToMe(this));
}

public static GmsvRequestInvitationToMe Unpack(byte[] bin)
{
    GmsvRequestInvitationToMe result;
    Boxers.Unbox_GmsvRequestInvitationToMe(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
