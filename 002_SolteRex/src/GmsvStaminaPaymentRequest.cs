
/*
 * A stamina payment request with no fields, so clear has nothing to reset. Pack and Unpack convert
 * it through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvStaminaPaymentRequest
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvStaminaPaymentRequest(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvStaminaPaymentRequest Unpack(byte[] bin)
    {
      GmsvStaminaPaymentRequest instance;
      Boxers.Unbox_GmsvStaminaPaymentRequest(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
