
/*
 * An attempt to revive by VL points, sent with no fields. clear is empty, and Pack and Unpack pass
 * through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvTryToReviveByVLPoint
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvTryToReviveByVLPoint(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvTryToReviveByVLPoint Unpack(byte[] bin)
    {
      GmsvTryToReviveByVLPoint instance;
      Boxers.Unbox_GmsvTryToReviveByVLPoint(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
