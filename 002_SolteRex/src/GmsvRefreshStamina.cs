
/*
 * A stamina refresh message with no fields, so clear is empty. Pack and Unpack still convert it
 * through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvRefreshStamina
  {
    /// <summary>クリア</summary>
    public void clear()
    {
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvRefreshStamina(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvRefreshStamina Unpack(byte[] bin)
    {
      GmsvRefreshStamina instance;
      Boxers.Unbox_GmsvRefreshStamina(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

  };

} // namespace SolteRex
