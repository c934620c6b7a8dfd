/*
 * Holds one banner ID, which starts at zero and is zeroed again by clear. Pack and Unpack convert
 * it to and from bytes through Boxers and the MsgPack encoder and decoder.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestSendBannerLog
{
    public uint				id = 0;	// バナーID

    //-- clear
    public 					void			clear()
    {
        id = 0;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestSendBannerLog(this));
    }

    //-- Unpack
    static public GmsvRequestSendBannerLog	Unpack(byte[] bin)
    {   GmsvRequestSendBannerLog        dst;
        Boxers.Unbox_GmsvRequestSendBannerLog(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
