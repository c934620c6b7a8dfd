
/*
 * A query for the cleared missions of the character named by m_cuid. Pack boxes it through Boxers
 * and MsgPack-encodes the result, and Unpack decodes the bytes and unboxes them into a new
 * instance.
 */
namespace SolteRex
{
  public class GmsvQueryClearedMissions
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_cuid = new CharacterUID();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvQueryClearedMissions(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvQueryClearedMissions Unpack(byte[] bin)
    {
      GmsvQueryClearedMissions instance;
      Boxers.Unbox_GmsvQueryClearedMissions(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_cuid = new CharacterUID();
  };

} // namespace SolteRex
