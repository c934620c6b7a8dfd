/*
 * Carries an array of MailHeader entries. The array is zero-length rather than null at the start
 * and after clear, so code reading mailList.Length works before any header is filled in.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvGetMailListResult
{

    public MailHeader[] mailList = new MailHeader[0];
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        mailList = new MailHeader[0];
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvGetMailListResult(this));
}

public static GmsvGetMailListResult Unpack(byte[] bin)
{
    GmsvGetMailListResult result;
    Boxers.Unbox_GmsvGetMailListResult(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
