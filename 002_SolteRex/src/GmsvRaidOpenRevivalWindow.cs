
/*
 * A raid revival message whose only field is a FloorTime limit. Pack and Unpack convert it through
 * Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvRaidOpenRevivalWindow
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear assigns a new FloorTime rather than resetting the current one.
      limitTime = new FloorTime();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRaidOpenRevivalWindow(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRaidOpenRevivalWindow Unpack(byte[] bin)
    {
      GmsvRaidOpenRevivalWindow instance;
      Boxers.Unbox_GmsvRaidOpenRevivalWindow(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>蘇生画面が表示されたら死に戻るまでの制限時間</summary>
    public FloorTime limitTime = new FloorTime();
  };

} // namespace SolteRex
