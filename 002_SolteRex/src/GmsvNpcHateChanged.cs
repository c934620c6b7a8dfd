
/*
 * A message carrying a character's unified ID and whether it has hate. It is converted to bytes by
 * boxing and MsgPack encoding, and back by decoding and unboxing.
 */
namespace SolteRex
{
  public class GmsvNpcHateChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Assigns a new ID object instead of resetting the existing one.
      m_uid = new CharacterUID();
      m_haveHate = false;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvNpcHateChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvNpcHateChanged Unpack(byte[] bin)
    {
      GmsvNpcHateChanged instance;
      Boxers.Unbox_GmsvNpcHateChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>ヘイトフラグ</summary>
    public bool m_haveHate;
  };

} // namespace SolteRex
