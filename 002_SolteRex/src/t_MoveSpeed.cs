
/*
 * Walking, running, locked-on movement and motion speeds as floats. It is nested in
 * GmsvVolatileCharStatusChanged and converted through Boxers and MsgPack when packed on its own.
 */
namespace SolteRex
{
  public class t_MoveSpeed
  {
    /// <summary>クリア</summary>
    public void clear()
    {
      // clear sets all four speeds to zero, the same values a newly constructed instance holds.
      m_walkSpeed = 0;
      m_runSpeed = 0;
      m_lockSpeed = 0;
      m_motionSpeed = 0;
    }

    /// <summary>バイト列にする</summary>
    public byte[] Pack()
    { return MsgPackEncoder.Encode(Boxers.Box_t_MoveSpeed(this)); }

    /// <summary>バイト列から</summary>
    public static t_MoveSpeed Unpack(byte[] bin)
    {
      t_MoveSpeed instance;
      Boxers.Unbox_t_MoveSpeed(out instance, MsgPackDecoder.Decode(bin));
      return instance;
    }

    /// <summary>歩き速度</summary>
    public float m_walkSpeed;
    /// <summary>走る速度</summary>
    public float m_runSpeed;
    /// <summary>ロック中の移動速度</summary>
    public float m_lockSpeed;
    /// <summary>モーションする速度</summary>
    public float m_motionSpeed;
  };

} // namespace SolteRex
