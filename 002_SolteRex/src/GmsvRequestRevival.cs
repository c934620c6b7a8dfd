
/*
 * A revival request message carrying only the e_RevivalKind. It is converted to bytes and back
 * through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvRequestRevival
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear sets RevivalTicket explicitly, whereas a new instance holds the enum's zero value.
      m_eRevivalKind = e_RevivalKind.RevivalTicket;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRevival(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRequestRevival Unpack(byte[] bin)
    {
      GmsvRequestRevival instance;
      Boxers.Unbox_GmsvRequestRevival(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>蘇生種別</summary>
    public e_RevivalKind m_eRevivalKind;
  };

} // namespace SolteRex
