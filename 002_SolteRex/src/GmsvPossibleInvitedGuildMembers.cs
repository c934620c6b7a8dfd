/*
 * Lists CharacterUID values in members, and the array is zero-length on construction and after
 * clear. Pack boxes and encodes the object, and Unpack decodes bytes and then lets Boxers fill a
 * new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvPossibleInvitedGuildMembers
{

    public CharacterUID[] members = new CharacterUID[0];
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        members = new CharacterUID[0];
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvPossibleInvitedGuildMembers(this));
}

public static GmsvPossibleInvitedGuildMembers Unpack(byte[] bin)
{
    GmsvPossibleInvitedGuildMembers result;
    Boxers.Unbox_GmsvPossibleInvitedGuildMembers(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
