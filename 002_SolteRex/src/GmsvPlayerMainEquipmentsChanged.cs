
/*
 * A message that a player's main and visible equipment changed, keyed by the unified character ID.
 * Pack boxes it with Boxers and MsgPack-encodes it, and Unpack reverses both steps into a new
 * instance.
 */
namespace SolteRex
{
  public class GmsvPlayerMainEquipmentsChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear replaces the ID and both equipment objects with new ones instead of resetting them
      // in place.
      m_uid = new CharacterUID();
      m_equipments = new t_PlayerMainEquipment();
      m_showingEquipments = new t_PlayerShowingEquipment();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerMainEquipmentsChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPlayerMainEquipmentsChanged Unpack(byte[] bin)
    {
      GmsvPlayerMainEquipmentsChanged instance;
      Boxers.Unbox_GmsvPlayerMainEquipmentsChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>メイン装備</summary>
    public t_PlayerMainEquipment m_equipments = new t_PlayerMainEquipment();
    /// <summary>見える側装備</summary>
    public t_PlayerShowingEquipment m_showingEquipments = new t_PlayerShowingEquipment();
  };

} // namespace SolteRex
