
/*
 * Common appearance data for a character: unified ID, facing angle, character type as a signed
 * byte, and x and y position. It is converted through Boxers and MsgPack.
 */
namespace SolteRex
{
  public class t_AppearCommon
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      m_uid = new CharacterUID();
      // Zero lies inside the -180 to 180 range of m_angle; no code in this class enforces that
      // range.
      m_angle = 0;
      m_eCharType = 0;
      m_x = 0;
      m_y = 0;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_t_AppearCommon(this)); }

    /// <summary>バイト列から</summary>
    public static t_AppearCommon Unpack(byte[] bin)
    {
      t_AppearCommon instance;
      Boxers.Unbox_t_AppearCommon(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>キャラクター統一ID</summary>
    public CharacterUID m_uid = new CharacterUID();
    /// <summary>向き(-180〜180)</summary>
    public short m_angle;
    /// <summary>キャラクタータイプ</summary>
    public sbyte m_eCharType;
    /// <summary>座標x</summary>
    public float m_x;
    /// <summary>座標y</summary>
    public float m_y;
  };

} // namespace SolteRex
