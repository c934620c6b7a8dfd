
/*
 * Carries a character's frequently changing status: current and maximum HP and MP, move speeds,
 * effect IDs, per-second HP and MP recovery, attack speed, and flags for what is shown. Pack boxes
 * it through Boxers and MsgPack-encodes it, and Unpack decodes and unboxes it.
 * GmsvBasicCharStatusChanged also carries maximum HP and MP, and nothing here keeps the two in
 * step.
 */
namespace SolteRex
{
  public class GmsvVolatileCharStatusChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      m_nowHp = 0;
      m_nowMp = 0;
      m_maxHp = 0;
      m_maxMp = 0;
      // m_moveSpeed gets a new t_MoveSpeed rather than having its own clear called, so anything
      // holding the old object keeps its speeds.
      m_moveSpeed = new t_MoveSpeed();
      m_effectIds = new EffectId[0];
      m_hpRecoverySpeed = 0;
      m_mpRecoverySpeed = 0;
      m_attackSpeed = 0;
      // clear sets all five visibility flags and m_hideAbnormal to false, the same values a
      // freshly constructed instance holds.
      m_visibleModel = false;
      m_visibleGauge = false;
      m_visibleNamePlate = false;
      m_visibleCursor = false;
      m_visibleLockon = false;
      m_hideAbnormal = false;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvVolatileCharStatusChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvVolatileCharStatusChanged Unpack(byte[] bin)
    {
      GmsvVolatileCharStatusChanged instance;
      Boxers.Unbox_GmsvVolatileCharStatusChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>現在HP</summary>
    public double m_nowHp;
    /// <summary>現在MP</summary>
    public double m_nowMp;
    /// <summary>最大HP</summary>
    public double m_maxHp;
    /// <summary>最大MP</summary>
    public double m_maxMp;
    /// <summary>移動速度</summary>
    public t_MoveSpeed m_moveSpeed = new t_MoveSpeed();
    /// <summary>エフェクト</summary>
    public EffectId[] m_effectIds = new EffectId[0];
    /// <summary>HP回復速度（1秒間の回復量）</summary>
    public double m_hpRecoverySpeed;
    /// <summary>MP回復速度（1秒間の回復量）</summary>
    public double m_mpRecoverySpeed;
    /// <summary>攻撃速度</summary>
    public float m_attackSpeed;
    /// <summary>モデル表示が設定による影響で非表示状態か</summary>
    public bool m_visibleModel;
    /// <summary>ゲージ表示が設定による影響で非表示状態か</summary>
    public bool m_visibleGauge;
    /// <summary>ネームプレート表示が設定による影響で非表示状態か</summary>
    public bool m_visibleNamePlate;
    /// <summary>カーソル表示が設定による影響で非表示状態か</summary>
    public bool m_visibleCursor;
    /// <summary>ロックオン表示が設定による影響で非表示状態か</summary>
    public bool m_visibleLockon;
    /// <summary>異常アイコンを隠し状態か</summary>
    public bool m_hideAbnormal;
  };

} // namespace SolteRex
