
/*
 * A message that a character's group has changed, holding the character's unified ID and its new
 * e_CharGroup. Pack and Unpack convert it through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvCharGroupChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      // clear sets NormalNpc explicitly, while a new instance leaves m_group at the enum's zero
      // value.
      m_group = e_CharGroup.NormalNpc;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvCharGroupChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvCharGroupChanged Unpack(byte[] bin)
    {
      GmsvCharGroupChanged instance;
      Boxers.Unbox_GmsvCharGroupChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>キャラクター、NPCのグループ</summary>
    public e_CharGroup m_group;
  };

} // namespace SolteRex
