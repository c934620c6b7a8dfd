
/*
 * A notification naming, by unified ID, a character returned to town by compulsion. Pack boxes it
 * and MsgPack-encodes it, and Unpack decodes and unboxes it into a new instance.
 */
namespace SolteRex
{
  public class GmsvReturnTownByCompulsionNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvReturnTownByCompulsionNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvReturnTownByCompulsionNotify Unpack(byte[] bin)
    {
      GmsvReturnTownByCompulsionNotify instance;
      Boxers.Unbox_GmsvReturnTownByCompulsionNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
  };

} // namespace SolteRex
