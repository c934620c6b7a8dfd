
/*
 * A notification that a character died, giving its unified ID and an array of death motion
 * strings. It is converted through Boxers and MsgPack in both directions.
 */
namespace SolteRex
{
  public class GmsvSomeoneDiedNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      // clear leaves an empty array rather than null, matching the field initializer.
      m_deathMotions = new string[0];
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvSomeoneDiedNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvSomeoneDiedNotify Unpack(byte[] bin)
    {
      GmsvSomeoneDiedNotify instance;
      Boxers.Unbox_GmsvSomeoneDiedNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>死亡モーション</summary>
    public string[] m_deathMotions = new string[0];
  };

} // namespace SolteRex
