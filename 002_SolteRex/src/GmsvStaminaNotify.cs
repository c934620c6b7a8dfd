
/*
 * A notification of a character's adventure stamina: its unified ID, current stamina, capacity and
 * the ServerTime of the last update. It is converted to and from bytes through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvStaminaNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear gives the ID and the update time new objects instead of resetting them in place.
      m_uid = new CharacterUID();
      m_stamina = 0;
      m_staminaCapacity = 0;
      m_lastUpdateStaminaTime = new ServerTime();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvStaminaNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvStaminaNotify Unpack(byte[] bin)
    {
      GmsvStaminaNotify instance;
      Boxers.Unbox_GmsvStaminaNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>冒険スタミナ</summary>
    public uint m_stamina;
    /// <summary>冒険スタミナキャパシティ</summary>
    public uint m_staminaCapacity;
    /// <summary>最終更新時刻</summary>
    public ServerTime m_lastUpdateStaminaTime = new ServerTime();
  };

} // namespace SolteRex
