/*
 * Pairs a DungeonId with an array of t_WaveDungeonWaveReward entries, resets both through clear,
 * and Pack and Unpack convert it to and from MessagePack bytes through Boxers.
 */
namespace SolteRex {
  public class t_WaveDungeonMissionSrcDataOne {
    public DungeonId m_id = new DungeonId();

    /// <summary>
    /// The field and clear both start it as an empty array rather than null.
    /// </summary>
    public t_WaveDungeonWaveReward[] m_rewards = new t_WaveDungeonWaveReward[0];

    public void clear() {
      m_id = new DungeonId();
      m_rewards = new t_WaveDungeonWaveReward[0];
    }

    public byte[] Pack() {
      return MsgPackEncoder.Encode(Boxers.Box_t_WaveDungeonMissionSrcDataOne(this));
    }

    public static t_WaveDungeonMissionSrcDataOne Unpack(byte[] bin) {
      t_WaveDungeonMissionSrcDataOne value;
      Boxers.Unbox_t_WaveDungeonMissionSrcDataOne(
          out value,
          MsgPackDecoder.Decode(bin));
      return value;
    }
  }
}
