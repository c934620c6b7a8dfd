/*
 * Has no fields, so its type alone is the message and clear is empty. Pack and Unpack still go
 * through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvGetMailListRequest
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvGetMailListRequest(this));
}

public static GmsvGetMailListRequest Unpack(byte[] bin)
{
    GmsvGetMailListRequest result;
    Boxers.Unbox_GmsvGetMailListRequest(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
