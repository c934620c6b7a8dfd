
/*
 * Describes an NPC's status for transfer: its own ID and its summoner's, its NPC and base shape
 * IDs, AI mode, boss, unique and rare flags, type, appearance-effect flag, minimap icon,
 * attribute, race, hate flag and pop-time flag. Pack boxes the object through Boxers and
 * MsgPack-encodes the result, and Unpack decodes the bytes and unboxes them into a new instance.
 */
namespace SolteRex
{
  public class GmsvNpcStatusChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Each ID field gets a new object, so clear does not alter ID objects that other code may
      // still hold.
      m_uid = new CharacterUID();
      m_summoner = new CharacterUID();
      m_npcId = new NpcStatusId();
      m_baseShapeId = new CharShapeId();
      m_aiMode = 0;
      m_isBoss = false;
      m_isUnique = false;
      m_isRare = false;
      // clear sets m_npcType to Normal explicitly, whereas a freshly built instance holds the
      // enum's zero value.
      m_npcType = e_NpcType.Normal;
      m_isAppearanceEffect = false;
      m_minimapIcon = 0;
      m_attribute = 0;
      m_race = 0;
      m_haveHate = false;
      m_isPopTime = false;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvNpcStatusChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvNpcStatusChanged Unpack(byte[] bin)
    {
      GmsvNpcStatusChanged instance;
      Boxers.Unbox_GmsvNpcStatusChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>召喚者</summary>
    public CharacterUID m_summoner = new CharacterUID();
    /// <summary>NPCの状態としてのNPCのユニークID</summary>
    public NpcStatusId m_npcId = new NpcStatusId();
    /// <summary>ベースのキャラクター見た目ID</summary>
    public CharShapeId m_baseShapeId = new CharShapeId();
    /// <summary>AIのモード</summary>
    public uint m_aiMode;
    /// <summary>ボスなら</summary>
    public bool m_isBoss;
    /// <summary>唯一なら</summary>
    public bool m_isUnique;
    /// <summary>レアなら</summary>
    public bool m_isRare;
    /// <summary>NPCの種類</summary>
    public e_NpcType m_npcType;
    /// <summary>NPC出現時にエフェクトを再生するか</summary>
    public bool m_isAppearanceEffect;
    /// <summary>ミニマップ上のNPCアイコンを指定する。0が通常。</summary>
    public byte m_minimapIcon;
    /// <summary>属性</summary>
    public byte m_attribute;
    /// <summary>種族（魔女、ドラゴン等）</summary>
    public byte m_race;
    /// <summary>ヘイトフラグ</summary>
    public bool m_haveHate;
    /// <summary>ポップタイムを迎えているかどうか</summary>
    public bool m_isPopTime;
  };

} // namespace SolteRex
