/*
 * Carries an e_MatchingResult reason, a ServerTime in kickedRemainingTime and a MatchingKey. Pack
 * boxes the object through Boxers and encodes it, and Unpack decodes and unboxes into a new
 * instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvPartyLobbyInfo
{

    public e_MatchingResult reason;
    public ServerTime kickedRemainingTime = new ServerTime();
    public MatchingKey key = new MatchingKey();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
// reason has no initializer, so a new object holds the enum's zero value, while clear sets Success
// by name.
reason = e_MatchingResult.Success;
kickedRemainingTime = new ServerTime();
key = new MatchingKey();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvPartyLobbyInfo(this));
}

public static GmsvPartyLobbyInfo Unpack(byte[] bin)
{
    GmsvPartyLobbyInfo result;
    Boxers.Unbox_GmsvPartyLobbyInfo(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
