/*
 * Is an empty message type with nothing for clear to reset. Pack and Unpack still convert it to
 * and from bytes through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvRequestToPossibleInvitedGuildMembers
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToPossibleInvitedGuildMembers(this));
}

public static GmsvRequestToPossibleInvitedGuildMembers Unpack(byte[] bin)
{
    GmsvRequestToPossibleInvitedGuildMembers result;
    Boxers.Unbox_GmsvRequestToPossibleInvitedGuildMembers(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
