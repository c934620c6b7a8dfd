
/*
 * A reply to a raid point payment request, carrying a RaidPointPaymentResult and the current
 * VLPoint. It is converted to and from bytes through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvRaidPointPaymentRequestReply
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear sets Success explicitly, whereas a new instance holds the enum's zero value.
      result = RaidPointPaymentResult.Success;
      currentPoint = new VLPoint();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidPointPaymentRequestReply(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRaidPointPaymentRequestReply Unpack(byte[] bin)
    {
      GmsvRaidPointPaymentRequestReply instance;
      Boxers.Unbox_GmsvRaidPointPaymentRequestReply(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public RaidPointPaymentResult result;
    public VLPoint currentPoint = new VLPoint();
  };

} // namespace SolteRex
