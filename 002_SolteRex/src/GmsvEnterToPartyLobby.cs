/*
 * Carries a single MatchingKey, and clear gives it a new key object. The static Unpack builds a
 * new instance from bytes by decoding them first and then letting Boxers fill the instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvEnterToPartyLobby
{

    public MatchingKey key = new MatchingKey();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
key = new MatchingKey();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvEnterToPartyLobby(this));
}

public static GmsvEnterToPartyLobby Unpack(byte[] bin)
{
    GmsvEnterToPartyLobby result;
    Boxers.Unbox_GmsvEnterToPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
