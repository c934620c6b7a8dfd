/*
 * Carries a single success flag, which is false by default and after clear. Pack and Unpack
 * convert it to and from bytes through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvDeleteMailResult
{

    public bool success;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        success = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvDeleteMailResult(this));
}

public static GmsvDeleteMailResult Unpack(byte[] bin)
{
    GmsvDeleteMailResult result;
    Boxers.Unbox_GmsvDeleteMailResult(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
