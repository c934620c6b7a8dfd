/*
 * Has no fields, so clear has nothing to reset and the message is identified by its type alone.
 * Pack still runs the object through Boxers and the encoder, and Unpack runs bytes through the
 * decoder and then Boxers.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvCheckHasAnyUnreadMailsRequest
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckHasAnyUnreadMailsRequest(this));
}

public static GmsvCheckHasAnyUnreadMailsRequest Unpack(byte[] bin)
{
    GmsvCheckHasAnyUnreadMailsRequest result;
    Boxers.Unbox_GmsvCheckHasAnyUnreadMailsRequest(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
