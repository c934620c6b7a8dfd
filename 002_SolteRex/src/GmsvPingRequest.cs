
/*
 * A ping request message with no fields, so clear has nothing to reset. Pack and Unpack still go
 * through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvPingRequest
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPingRequest(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPingRequest Unpack(byte[] bin)
    {
      GmsvPingRequest instance;
      Boxers.Unbox_GmsvPingRequest(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
