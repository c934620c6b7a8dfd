/*
 * Wraps one DestinationFromPartyLobby. clear assigns a new destination rather than calling the
 * existing one's clear, so earlier references keep their values. Pack and Unpack go through Boxers
 * and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvSelectDestinationAtPartyLobby
{

    public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
destination = new DestinationFromPartyLobby();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvSelectDestinationAtPartyLobby(this));
}

public static GmsvSelectDestinationAtPartyLobby Unpack(byte[] bin)
{
    GmsvSelectDestinationAtPartyLobby result;
    Boxers.Unbox_GmsvSelectDestinationAtPartyLobby(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
