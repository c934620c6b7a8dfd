
/*
 * A query for the completed dungeons of the character named by m_cuid. clear assigns a new ID
 * object, and Pack and Unpack convert through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvQueryCompletedDungeons
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_cuid = new CharacterUID();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvQueryCompletedDungeons(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvQueryCompletedDungeons Unpack(byte[] bin)
    {
      GmsvQueryCompletedDungeons instance;
      Boxers.Unbox_GmsvQueryCompletedDungeons(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_cuid = new CharacterUID();
  };

} // namespace SolteRex
