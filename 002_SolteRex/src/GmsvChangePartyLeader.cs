/*
 * Names one player by CharacterUID. clear replaces that id with a new instance, and Pack and
 * Unpack round-trip the message through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvChangePartyLeader
{

    public CharacterUID player = new CharacterUID();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        player = new CharacterUID();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvChangePartyLeader(this));
}

public static GmsvChangePartyLeader Unpack(byte[] bin)
{
    GmsvChangePartyLeader result;
    Boxers.Unbox_GmsvChangePartyLeader(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
