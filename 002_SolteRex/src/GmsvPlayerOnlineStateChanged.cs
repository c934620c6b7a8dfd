
/*
 * A message reporting a player's online state change as a unified ID plus the FloorTime of
 * disconnection. It is converted to and from bytes through Boxers and the MsgPack encoder and
 * decoder.
 */
namespace SolteRex
{
  public class GmsvPlayerOnlineStateChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      // A new FloorTime is assigned; the old one is not reset.
      m_disconnectedTime = new FloorTime();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerOnlineStateChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPlayerOnlineStateChanged Unpack(byte[] bin)
    {
      GmsvPlayerOnlineStateChanged instance;
      Boxers.Unbox_GmsvPlayerOnlineStateChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>切断された時間</summary>
    public FloorTime m_disconnectedTime = new FloorTime();
  };

} // namespace SolteRex
