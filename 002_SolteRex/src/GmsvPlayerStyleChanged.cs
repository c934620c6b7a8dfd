
/*
 * A message pairing a unified character ID with its t_PlayerStyle. It is packed through Boxers and
 * MsgPackEncoder, and unpacked through MsgPackDecoder and Boxers.
 */
namespace SolteRex
{
  public class GmsvPlayerStyleChanged
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // Both fields receive new objects, so code still holding the previous style object sees no
      // change.
      m_uid = new CharacterUID();
      m_style = new t_PlayerStyle();
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerStyleChanged(this)); }

    /// <summary>バイト列から</summary>
    public static GmsvPlayerStyleChanged Unpack(byte[] bin)
    {
      GmsvPlayerStyleChanged instance;
      Boxers.Unbox_GmsvPlayerStyleChanged(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>スタイル</summary>
    public t_PlayerStyle m_style = new t_PlayerStyle();
  };

} // namespace SolteRex
