/*
 * Carries a PvPContestUID in uid and a PvPScheduleId in id. clear replaces both with new objects.
 * Pack boxes and encodes the object, and Unpack decodes and unboxes into a new instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvSelectPvPAtPartyLobby
{

    public PvPContestUID uid = new PvPContestUID();
    public PvPScheduleId id = new PvPScheduleId();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
uid = new PvPContestUID();
id = new PvPScheduleId();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvSelectPvPAtPartyLobby(this));
}

public static GmsvSelectPvPAtPartyLobby Unpack(byte[] bin)
{
    GmsvSelectPvPAtPartyLobby result;
    Boxers.Unbox_GmsvSelectPvPAtPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
