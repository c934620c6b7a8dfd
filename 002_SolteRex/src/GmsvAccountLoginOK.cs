/*
 * Carries a single server identity string as a MsgPack message. Pack turns the instance into a
 * boxed value through Boxers and encodes it, and Unpack decodes the bytes and unboxes them into a
 * new instance.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvAccountLoginOK
{
    public string			serverIdentity = "";

    //-- clear
    public 					void			clear()
    {
        serverIdentity = "";
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvAccountLoginOK(this));
    }

    //-- Unpack
    static public GmsvAccountLoginOK	Unpack(byte[] bin)
    {   GmsvAccountLoginOK              dst;
        Boxers.Unbox_GmsvAccountLoginOK(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
