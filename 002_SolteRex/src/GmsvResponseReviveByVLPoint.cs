
/*
 * A reply to a revival attempt paid with VL points: a success flag plus the usable and required
 * VLPoint amounts. It is packed and unpacked through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvResponseReviveByVLPoint
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear assigns new VLPoint objects to both amounts rather than resetting them in place.
      success = false;
      usablePoint = new VLPoint();
      requirePoint = new VLPoint();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvResponseReviveByVLPoint(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvResponseReviveByVLPoint Unpack(byte[] bin)
    {
      GmsvResponseReviveByVLPoint instance;
      Boxers.Unbox_GmsvResponseReviveByVLPoint(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public bool success;
    public VLPoint usablePoint = new VLPoint();
    public VLPoint requirePoint = new VLPoint();
  };

} // namespace SolteRex
