/*
 * Wraps one device token string, which starts empty and is emptied again by clear. Pack and Unpack
 * convert it to and from MsgPack bytes through the Boxers box and unbox pair.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvDeviceToken
{
    public string			deviceToken = "";

    //-- clear
    public 					void			clear()
    {
        deviceToken = "";
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvDeviceToken(this));
    }

    //-- Unpack
    static public GmsvDeviceToken	Unpack(byte[] bin)
    {   GmsvDeviceToken                 dst;
        Boxers.Unbox_GmsvDeviceToken(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
