
/*
 * A response to a revival that names a character by cuid along with an e_RevivalError. It is
 * converted to and from bytes through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvResponseRevival
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      cuid = new CharacterUID();
      // clear sets None explicitly, whereas a new instance holds the enum's zero value.
      error = e_RevivalError.None;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvResponseRevival(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvResponseRevival Unpack(byte[] bin)
    {
      GmsvResponseRevival instance;
      Boxers.Unbox_GmsvResponseRevival(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public CharacterUID cuid = new CharacterUID();
    public e_RevivalError error;
  };

} // namespace SolteRex
