
/*
 * Bundles everything about a player's appearance into one message: common position data, basic,
 * volatile and player status, style, equipment, online state, sub equipment, unlocked slots and
 * dressing data, each held in its own object. Pack boxes the whole bundle through Boxers and
 * MsgPack-encodes it, and Unpack decodes and unboxes it into a new instance.
 */
namespace SolteRex
{
  public class t_PlayerAppear
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear replaces every nested object with a new one rather than calling each one's clear, so
      // objects taken from this instance earlier keep their contents.
      m_common = new t_AppearCommon();
      m_basicStatus = new GmsvBasicCharStatusChanged();
      m_volatileStatus = new GmsvVolatileCharStatusChanged();
      m_playerStatus = new GmsvPlayerStatusChanged();
      m_style = new GmsvPlayerStyleChanged();
      m_equipments = new GmsvPlayerMainEquipmentsChanged();
      m_showingEquipments = new t_PlayerShowingEquipment();
      m_onlineState = new GmsvPlayerOnlineStateChanged();
      m_subEquipments = new GmsvSyncSubEquipments();
      m_unlockedSlotList = new GmsvUnlockedSlotList();
      m_dressingData = new GmsvSyncDressingData();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_t_PlayerAppear(this)); }

    /// <summary>バイト列から</summary>
    public static t_PlayerAppear Unpack(byte[] bin)
    {
      t_PlayerAppear instance;
      Boxers.Unbox_t_PlayerAppear(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public t_AppearCommon m_common = new t_AppearCommon();
    public GmsvBasicCharStatusChanged m_basicStatus = new GmsvBasicCharStatusChanged();
    public GmsvVolatileCharStatusChanged m_volatileStatus = new GmsvVolatileCharStatusChanged();
    public GmsvPlayerStatusChanged m_playerStatus = new GmsvPlayerStatusChanged();
    public GmsvPlayerStyleChanged m_style = new GmsvPlayerStyleChanged();
    public GmsvPlayerMainEquipmentsChanged m_equipments = new GmsvPlayerMainEquipmentsChanged();
    /// <summary>
    /// This copy is separate from m_equipments.m_showingEquipments, and nothing in this class keeps
    /// the two equal.
    /// </summary>
    public t_PlayerShowingEquipment m_showingEquipments = new t_PlayerShowingEquipment();
    public GmsvPlayerOnlineStateChanged m_onlineState = new GmsvPlayerOnlineStateChanged();
    public GmsvSyncSubEquipments m_subEquipments = new GmsvSyncSubEquipments();
    public GmsvUnlockedSlotList m_unlockedSlotList = new GmsvUnlockedSlotList();
    public GmsvSyncDressingData m_dressingData = new GmsvSyncDressingData();
  };

} // namespace SolteRex
