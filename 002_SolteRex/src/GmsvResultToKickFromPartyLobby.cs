/*
 * Names one player by CharacterUID in kickedPlayer, and clear replaces it with a new id object.
 * Pack and Unpack round-trip the message through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvResultToKickFromPartyLobby
{

    public CharacterUID kickedPlayer = new CharacterUID();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        kickedPlayer = new CharacterUID();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToKickFromPartyLobby(this));
}

public static GmsvResultToKickFromPartyLobby Unpack(byte[] bin)
{
    GmsvResultToKickFromPartyLobby result;
    Boxers.Unbox_GmsvResultToKickFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
