/*
 * Ties a wave number to two RewardId values, m_mRewardId and m_mRewardIdRepeat, which clear resets
 * to zero and new instances. Pack and Unpack convert it to and from MessagePack bytes through
 * Boxers.
 */
namespace SolteRex {
  public class t_WaveDungeonWaveReward {
    public uint wave;
    public RewardId m_mRewardId = new RewardId();
    public RewardId m_mRewardIdRepeat = new RewardId();

    public void clear() {
      wave = 0U;
      m_mRewardId = new RewardId();
      m_mRewardIdRepeat = new RewardId();
    }

    public byte[] Pack() {
      return MsgPackEncoder.Encode(Boxers.Box_t_WaveDungeonWaveReward(this));
    }

    public static t_WaveDungeonWaveReward Unpack(byte[] bin) {
      t_WaveDungeonWaveReward value;
      Boxers.Unbox_t_WaveDungeonWaveReward(
          out value,
          MsgPackDecoder.Decode(bin));
      return value;
    }
  }
}
