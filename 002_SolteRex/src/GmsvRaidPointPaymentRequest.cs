
/*
 * A raid point payment request with no fields, so clear is empty. Pack and Unpack still pass
 * through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvRaidPointPaymentRequest
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidPointPaymentRequest(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRaidPointPaymentRequest Unpack(byte[] bin)
    {
      GmsvRaidPointPaymentRequest instance;
      Boxers.Unbox_GmsvRaidPointPaymentRequest(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
