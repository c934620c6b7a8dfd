
/*
 * A request for a stamina notification, carrying no fields. clear does nothing, and Pack and
 * Unpack pass through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvRequestStaminaNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestStaminaNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRequestStaminaNotify Unpack(byte[] bin)
    {
      GmsvRequestStaminaNotify instance;
      Boxers.Unbox_GmsvRequestStaminaNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
