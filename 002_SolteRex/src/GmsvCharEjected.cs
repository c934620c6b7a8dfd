
/*
 * A message naming an ejected character by UID together with the eject kind, packed to and from
 * bytes through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  public class GmsvCharEjected
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      uid = new CharacterUID();
      // A new instance leaves kind at the enum's zero value, while clear sets DebugCommand
      // explicitly.
      kind = e_PlayerEjectKind.DebugCommand;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvCharEjected(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvCharEjected Unpack(byte[] bin)
    {
      GmsvCharEjected instance;
      Boxers.Unbox_GmsvCharEjected(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクターUID</summary>
    public CharacterUID uid = new CharacterUID();
    public e_PlayerEjectKind kind;
  };

} // namespace SolteRex
