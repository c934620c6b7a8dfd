
/*
 * A reply to a stamina payment request holding one StaminaPaymentResult. It is packed and unpacked
 * through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvStaminaPaymentRequestReply
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear sets Success explicitly, whereas a fresh instance holds the enum's zero value.
      m_Result = StaminaPaymentResult.Success;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvStaminaPaymentRequestReply(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvStaminaPaymentRequestReply Unpack(byte[] bin)
    {
      GmsvStaminaPaymentRequestReply instance;
      Boxers.Unbox_GmsvStaminaPaymentRequestReply(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>決済依頼に対する返却値</summary>
    public StaminaPaymentResult m_Result;
  };

} // namespace SolteRex
