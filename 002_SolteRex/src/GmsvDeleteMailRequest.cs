/*
 * Holds the MailID of one mail. clear resets it to a new MailID. Pack boxes and encodes the
 * object, and Unpack decodes bytes and unboxes them into a fresh request.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvDeleteMailRequest
{

    public MailID mailID = new MailID();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
mailID = new MailID();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvDeleteMailRequest(this));
}

public static GmsvDeleteMailRequest Unpack(byte[] bin)
{
    GmsvDeleteMailRequest result;
    Boxers.Unbox_GmsvDeleteMailRequest(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
