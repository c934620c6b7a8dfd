/*
 * Names one player by CharacterUID in kickedPlayer, and clear sets a new id object. Pack and
 * Unpack round-trip the message through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvKickFromPartyLobby
{

    public CharacterUID kickedPlayer = new CharacterUID();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        kickedPlayer = new CharacterUID();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvKickFromPartyLobby(this));
}

public static GmsvKickFromPartyLobby Unpack(byte[] bin)
{
    GmsvKickFromPartyLobby result;
    Boxers.Unbox_GmsvKickFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
