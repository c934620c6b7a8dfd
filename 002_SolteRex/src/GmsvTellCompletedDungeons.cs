
/*
 * An answer listing completed dungeons as an array of DungeonId. It is converted to and from bytes
 * through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvTellCompletedDungeons
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear leaves an empty array rather than null, as the field initializer does.
      m_dungeonIds = new DungeonId[0];
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvTellCompletedDungeons(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvTellCompletedDungeons Unpack(byte[] bin)
    {
      GmsvTellCompletedDungeons instance;
      Boxers.Unbox_GmsvTellCompletedDungeons(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>ダンジョンの名前</summary>
    public DungeonId[] m_dungeonIds = new DungeonId[0];
  };

} // namespace SolteRex
