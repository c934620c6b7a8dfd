
/*
 * A notification that a character revived, giving its unified ID, its x and y position and the
 * revival kind. It is packed through Boxers and MsgPackEncoder, and unpacked through
 * MsgPackDecoder and Boxers.
 */
namespace SolteRex
{
  public class GmsvSomeoneRevivalNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      m_x = 0;
      m_y = 0;
      // RevivalTicket is set explicitly here, whereas a freshly constructed instance keeps the
      // enum's zero value.
      m_kind = e_RevivalKind.RevivalTicket;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvSomeoneRevivalNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvSomeoneRevivalNotify Unpack(byte[] bin)
    {
      GmsvSomeoneRevivalNotify instance;
      Boxers.Unbox_GmsvSomeoneRevivalNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>座標x</summary>
    public float m_x;
    /// <summary>座標y</summary>
    public float m_y;
    /// <summary>蘇生種別</summary>
    public e_RevivalKind m_kind;
  };

} // namespace SolteRex
