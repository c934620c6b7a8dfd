
/*
 * One mission's result: its map ID, clear time in milliseconds, clear rank and the guild points
 * earned. GmsvTellClearedMissions holds an array of these, and Pack and Unpack convert through
 * Boxers and MsgPack.
 */
namespace SolteRex
{
  public class t_MissionResult
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_mapId = new MapId();
      m_clearTime = new MilliSeconds();
      // clear sets None explicitly, whereas a new instance holds the enum's zero value for
      // m_clearRank.
      m_clearRank = e_MissionClearRank.None;
      m_clearPoint = new GuildPoint();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_t_MissionResult(this)); }

    /// <summary>バイト列から</summary>
    public static t_MissionResult Unpack(byte[] bin)
    {
      t_MissionResult instance;
      Boxers.Unbox_t_MissionResult(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>ミッションの名前</summary>
    public MapId m_mapId = new MapId();
    /// <summary>クリア時間</summary>
    public MilliSeconds m_clearTime = new MilliSeconds();
    /// <summary>クリアランク</summary>
    public e_MissionClearRank m_clearRank;
    /// <summary>ギルドポイント</summary>
    public GuildPoint m_clearPoint = new GuildPoint();
  };

} // namespace SolteRex
