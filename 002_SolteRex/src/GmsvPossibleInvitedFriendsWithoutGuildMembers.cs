/*
 * Lists CharacterUID values in friends. The array is zero-length rather than null on construction
 * and after clear, so an empty list and a cleared message look the same. Pack and Unpack use
 * Boxers with the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvPossibleInvitedFriendsWithoutGuildMembers
{

    public CharacterUID[] friends = new CharacterUID[0];
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        friends = new CharacterUID[0];
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvPossibleInvitedFriendsWithoutGuildMembers(this));
}

public static GmsvPossibleInvitedFriendsWithoutGuildMembers Unpack(byte[] bin)
{
    GmsvPossibleInvitedFriendsWithoutGuildMembers result;
    Boxers.Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
