
/*
 * An answer listing cleared missions as t_MissionResult entries and first reward receipt times as
 * t_MissionRewardReceiveTime entries. It is converted through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvTellClearedMissions
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Both arrays are reset to empty rather than null. They are separate lists, and nothing here
      // ties their lengths or order together.
      m_missions = new t_MissionResult[0];
      m_rewardReceiveTimes = new t_MissionRewardReceiveTime[0];
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvTellClearedMissions(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvTellClearedMissions Unpack(byte[] bin)
    {
      GmsvTellClearedMissions instance;
      Boxers.Unbox_GmsvTellClearedMissions(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>ミッションクリア情報</summary>
    public t_MissionResult[] m_missions = new t_MissionResult[0];
    /// <summary>ミッションの報酬受取情報</summary>
    public t_MissionRewardReceiveTime[] m_rewardReceiveTimes = new t_MissionRewardReceiveTime[0];
  };

} // namespace SolteRex
