/*
 * Carries a PvPContestUID and a PvPScheduleId together. clear swaps in fresh instances of both
 * rather than resetting the existing ones. Pack and Unpack round-trip the pair through Boxers and
 * the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvCheckStaminaOfSelectedDestinationPvP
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
    return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckStaminaOfSelectedDestinationPvP(this));
}

public static GmsvCheckStaminaOfSelectedDestinationPvP Unpack(byte[] bin)
{
    GmsvCheckStaminaOfSelectedDestinationPvP result;
    Boxers.Unbox_GmsvCheckStaminaOfSelectedDestinationPvP(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
