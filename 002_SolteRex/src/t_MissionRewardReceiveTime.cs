
/*
 * Pairs a mission's map ID with the ServerTime its first reward was received.
 * GmsvTellClearedMissions carries an array of these, and Pack and Unpack convert through Boxers
 * and MsgPack.
 */
namespace SolteRex
{
  public class t_MissionRewardReceiveTime
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Both fields get new objects instead of being reset in place.
      m_mapId = new MapId();
      m_firstRewardReceiveTime = new ServerTime();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_t_MissionRewardReceiveTime(this)); }

    /// <summary>バイト列から</summary>
    public static t_MissionRewardReceiveTime Unpack(byte[] bin)
    {
      t_MissionRewardReceiveTime instance;
      Boxers.Unbox_t_MissionRewardReceiveTime(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>ミッションの名前</summary>
    public MapId m_mapId = new MapId();
    /// <summary>初回ミッション報酬の受取時間</summary>
    public ServerTime m_firstRewardReceiveTime = new ServerTime();
  };

} // namespace SolteRex
