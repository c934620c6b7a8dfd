
/*
 * Tells how much stamina is needed, and how many VL points are held and required to pay for it.
 * Pack boxes and MsgPack-encodes the object, and Unpack reverses both steps.
 */
namespace SolteRex
{
  public class GmsvStaminaPaymentInformation
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_RequireStamina = 0;
      // Both VLPoint fields receive new objects, leaving any previously shared ones untouched.
      m_PointNow = new VLPoint();
      m_RequirePoint = new VLPoint();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvStaminaPaymentInformation(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvStaminaPaymentInformation Unpack(byte[] bin)
    {
      GmsvStaminaPaymentInformation instance;
      Boxers.Unbox_GmsvStaminaPaymentInformation(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>必要なスタミナ</summary>
    public uint m_RequireStamina;
    /// <summary>現在所持しているVLポイント</summary>
    public VLPoint m_PointNow = new VLPoint();
    /// <summary>必要VLポイント</summary>
    public VLPoint m_RequirePoint = new VLPoint();
  };

} // namespace SolteRex
