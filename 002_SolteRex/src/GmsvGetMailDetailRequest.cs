/*
 * Names one mail by MailID. clear swaps in a new MailID. Pack encodes the Boxers form of this
 * object, and Unpack restores an object from decoded bytes.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvGetMailDetailRequest
{

    public MailID mailID = new MailID();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        
mailID = new MailID();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvGetMailDetailRequest(this));
}

public static GmsvGetMailDetailRequest Unpack(byte[] bin)
{
    GmsvGetMailDetailRequest result;
    Boxers.Unbox_GmsvGetMailDetailRequest(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
