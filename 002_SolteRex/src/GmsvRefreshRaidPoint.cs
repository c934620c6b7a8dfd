
/*
 * A raid point refresh message without fields. Its clear does nothing, and Pack and Unpack convert
 * it through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvRefreshRaidPoint
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshRaidPoint(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRefreshRaidPoint Unpack(byte[] bin)
    {
      GmsvRefreshRaidPoint instance;
      Boxers.Unbox_GmsvRefreshRaidPoint(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
