/*
 * Holds a map id and a dungeon id together as one destination value. clear swaps in fresh id
 * instances. Pack hands the object to Boxers and then to MsgPackEncoder, and Unpack follows that
 * path in reverse to build a new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class DestinationFromPartyLobby
{

    public MapId mapId = new MapId();
    public DungeonId dungeonId = new DungeonId();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
mapId = new MapId();
dungeonId = new DungeonId();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_DestinationFromPartyLobby(this));
}

public static DestinationFromPartyLobby Unpack(byte[] bin)
{
    DestinationFromPartyLobby result;
    Boxers.Unbox_DestinationFromPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
