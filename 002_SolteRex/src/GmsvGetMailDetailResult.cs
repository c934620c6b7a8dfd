/*
 * Holds a mail's title, sender and text strings plus its receive time. The strings start empty and
 * return to empty rather than null, and clear replaces the ServerTime with a new instance. Bytes
 * pass through Boxers and the MsgPack encoder and decoder.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class GmsvGetMailDetailResult
{

    public string title = "";
    public string sender = "";
    public string text = "";
    public ServerTime receiveTime = new ServerTime();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        title = "";
sender = "";
text = "";
receiveTime = new ServerTime();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_GmsvGetMailDetailResult(this));
}

public static GmsvGetMailDetailResult Unpack(byte[] bin)
{
    GmsvGetMailDetailResult result;
    Boxers.Unbox_GmsvGetMailDetailResult(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
