/*
 * Account login request with a signed temporary token, a continueing flag, a protocol version and
 * a device kind. clear empties the token, zeroes the version, sets continueing false and picks a
 * fixed GameDeviceKind member, and serialization uses Boxers and MsgPack.
 */
using MsgPack;

namespace   SolteRex
{
//! アカウント認証を行うリクエスト
public class GmsvTryAccountLogin
{
    public string			signedTemporaryToken = "";
    public bool				continueing;	// 続投ログインか
    public uint				protocolVersion;
    public GameDeviceKind	deviceKind;	// 機種タイプ

    //-- clear
    public 					void			clear()
    {
        signedTemporaryToken = "";
        continueing = false;
        protocolVersion = 0;
        deviceKind = GameDeviceKind.iPhone;
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvTryAccountLogin(this));
    }

    //-- Unpack
    static public GmsvTryAccountLogin	Unpack(byte[] bin)
    {   GmsvTryAccountLogin             dst;
        Boxers.Unbox_GmsvTryAccountLogin(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
