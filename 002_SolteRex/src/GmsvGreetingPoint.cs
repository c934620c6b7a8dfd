/*
 * Wraps one GreetingPoint value, and clear assigns a new GreetingPoint. Pack and Unpack move the
 * object to and from bytes through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvGreetingPoint
{

    public GreetingPoint point = new GreetingPoint();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
point = new GreetingPoint();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvGreetingPoint(this));
}

public static GmsvGreetingPoint Unpack(byte[] bin)
{
    GmsvGreetingPoint result;
    Boxers.Unbox_GmsvGreetingPoint(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
