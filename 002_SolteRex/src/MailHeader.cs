/*
 * Summarises one mail: its MailID, title, sender, receive time, an alreadyRead flag and a
 * CommodityIconType. clear restores the initial state of new objects, empty strings and false.
 * Pack and Unpack convert a single header through Boxers.
 */
using System.Diagnostics.CodeAnalysis;

namespace SolteRex
{
public class MailHeader
{

    public MailID mailID = new MailID();
    public string title = "";
    public string sender = "";
    public ServerTime receiveTime = new ServerTime();
    public bool alreadyRead;
    public CommodityIconType iconType = new CommodityIconType();
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public void clear()
    {
        mailID = new MailID();
title = "";
sender = "";
receiveTime = new ServerTime();
alreadyRead = false;
iconType = new CommodityIconType();
    }

    
public byte[] Pack()
{
    return MsgPackEncoder.Encode(Boxers.Box_MailHeader(this));
}

public static MailHeader Unpack(byte[] bin)
{
    MailHeader result;
    Boxers.Unbox_MailHeader(out result, MsgPackDecoder.Decode(bin));
    return result;
}

}

}
