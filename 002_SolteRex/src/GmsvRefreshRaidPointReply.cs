
/*
 * A reply to a raid point refresh, giving a RaidPointRefreshResult and the uint
 * currentRPPotionNum. It is packed and unpacked through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvRefreshRaidPointReply
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Success is set explicitly here, while a fresh instance holds the enum's zero value.
      result = RaidPointRefreshResult.Success;
      currentRPPotionNum = 0;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshRaidPointReply(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRefreshRaidPointReply Unpack(byte[] bin)
    {
      GmsvRefreshRaidPointReply instance;
      Boxers.Unbox_GmsvRefreshRaidPointReply(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public RaidPointRefreshResult result;
    public uint currentRPPotionNum;
  };

} // namespace SolteRex
