/*
 * Has no fields and is identified only by its type, so clear has nothing to reset. Pack and Unpack
 * route through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvRequestGreetingPoint
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGreetingPoint(this));
}

public static GmsvRequestGreetingPoint Unpack(byte[] bin)
{
    GmsvRequestGreetingPoint result;
    Boxers.Unbox_GmsvRequestGreetingPoint(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
