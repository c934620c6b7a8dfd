
/*
 * Notifies a player's flags as an array of ulong, which m_flags exposes as PlayerFlag values. Pack
 * and Unpack convert the message through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class GmsvPlayerFlagNotify
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      playerFlag = new ulong[0];
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerFlagNotify(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPlayerFlagNotify Unpack(byte[] bin)
    {
      GmsvPlayerFlagNotify instance;
      Boxers.Unbox_GmsvPlayerFlagNotify(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    public ulong[] playerFlag = new ulong[0];
    /// <summary>
    /// Each get builds a new array, so writing to one of its elements leaves playerFlag unchanged;
    /// assign the whole array instead. Assigning null makes Array.ConvertAll throw.
    /// </summary>
    public PlayerFlag[] m_flags { get { return System.Array.ConvertAll(playerFlag, f => (PlayerFlag)f); } set { playerFlag = System.Array.ConvertAll(value, f => (ulong)f); } }
  };

} // namespace SolteRex
