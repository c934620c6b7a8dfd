
/*
 * A message carrying a single FloorTime, m_clock. It is converted to bytes through Boxers and
 * MsgPackEncoder, and back through MsgPackDecoder and Boxers.
 */
namespace SolteRex
{
  public class GmsvOpenRevivalWindowOrAutoRevival
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // A new FloorTime replaces the old one instead of the old one being reset in place.
      m_clock = new FloorTime();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvOpenRevivalWindowOrAutoRevival(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvOpenRevivalWindowOrAutoRevival Unpack(byte[] bin)
    {
      GmsvOpenRevivalWindowOrAutoRevival instance;
      Boxers.Unbox_GmsvOpenRevivalWindowOrAutoRevival(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public FloorTime m_clock = new FloorTime();
  };

} // namespace SolteRex
