/*
 * Has no data members, so its type is the whole message and clear does nothing. Pack boxes the
 * object through Boxers and encodes it, and Unpack decodes the bytes and has Boxers produce a new
 * instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(this));
}

public static GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers Unpack(byte[] bin)
{
    GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers result;
    Boxers.Unbox_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
