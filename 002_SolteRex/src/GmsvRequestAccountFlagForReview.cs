/*
 * Has no fields, so clear is empty. Pack and Unpack carry only what Boxers makes of the type
 * itself, through the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvRequestAccountFlagForReview
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestAccountFlagForReview(this));
}

public static GmsvRequestAccountFlagForReview Unpack(byte[] bin)
{
    GmsvRequestAccountFlagForReview result;
    Boxers.Unbox_GmsvRequestAccountFlagForReview(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
