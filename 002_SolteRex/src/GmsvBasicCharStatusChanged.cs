
/*
 * Carries a character's basic status (ID, maximum HP and MP, level, the attack attribute of each
 * hand, name, group) and converts it to and from bytes. Pack boxes it with Boxers and then encodes
 * it with MsgPackEncoder, and Unpack decodes and then unboxes.
 */
namespace SolteRex
{
  public class GmsvBasicCharStatusChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear assigns new CharacterUID and CharacterLevel objects instead of resetting the old
      // ones, so anything still holding the old objects keeps their values.
      m_uid = new CharacterUID();
      m_maxHp = 0;
      m_maxMp = 0;
      m_level = new CharacterLevel();
      m_attackAttributeLeft = 0;
      m_attackAttributeRight = 0;
      m_name = "";
      m_charGroup = 0;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvBasicCharStatusChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvBasicCharStatusChanged Unpack(byte[] bin)
    {
      GmsvBasicCharStatusChanged instance;
      Boxers.Unbox_GmsvBasicCharStatusChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>最大HP</summary>
    public double m_maxHp;
    /// <summary>最大MP</summary>
    public double m_maxMp;
    /// <summary>レベル</summary>
    public CharacterLevel m_level = new CharacterLevel();
    /// <summary>左手の攻撃属性</summary>
    public byte m_attackAttributeLeft;
    /// <summary>右手の攻撃属性</summary>
    public byte m_attackAttributeRight;
    /// <summary>キャラクター名</summary>
    public string m_name = "";
    /// <summary>キャラクター/NPCグループ</summary>
    public byte m_charGroup;
  };

} // namespace SolteRex
