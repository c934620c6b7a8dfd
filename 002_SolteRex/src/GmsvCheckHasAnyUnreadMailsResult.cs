/*
 * Carries one flag, hasAnyUnreadMails, which is false on construction and after clear. Pack boxes
 * the object and encodes the boxed value, while Unpack decodes the bytes and has Boxers fill a new
 * instance.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvCheckHasAnyUnreadMailsResult
{

    public bool hasAnyUnreadMails;
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        hasAnyUnreadMails = false;
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckHasAnyUnreadMailsResult(this));
}

public static GmsvCheckHasAnyUnreadMailsResult Unpack(byte[] bin)
{
    GmsvCheckHasAnyUnreadMailsResult result;
    Boxers.Unbox_GmsvCheckHasAnyUnreadMailsResult(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
