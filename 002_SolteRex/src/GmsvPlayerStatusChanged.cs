
/*
 * A player status message with the unified ID, class, current experience and money. Pack boxes and
 * MsgPack-encodes it, and Unpack decodes and unboxes it.
 */
namespace SolteRex
{
  public class GmsvPlayerStatusChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      // clear sets Fighter explicitly, whereas a freshly constructed instance keeps the enum's
      // zero value for m_class.
      m_class = e_Class.Fighter;
      m_nowExp = 0;
      m_money = 0;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerStatusChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPlayerStatusChanged Unpack(byte[] bin)
    {
      GmsvPlayerStatusChanged instance;
      Boxers.Unbox_GmsvPlayerStatusChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>職業</summary>
    public e_Class m_class;
    /// <summary>経験値</summary>
    public uint m_nowExp;
    /// <summary>所持金</summary>
    public uint m_money;
  };

} // namespace SolteRex
