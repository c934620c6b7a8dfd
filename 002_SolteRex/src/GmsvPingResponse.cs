
/*
 * A ping response message without fields. Its empty clear and its Pack and Unpack mirror the
 * request, boxing through Boxers and converting with the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvPingResponse
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPingResponse(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPingResponse Unpack(byte[] bin)
    {
      GmsvPingResponse instance;
      Boxers.Unbox_GmsvPingResponse(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
