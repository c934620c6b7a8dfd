/*
 * Timing and distance values for one camera zoom: the time to zoom in, the target distance, the
 * hold time, the return time and the return damping. The class stores them and serializes them
 * through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// カメラズームエフェクト.
	/// </summary>
	public class t_CameraZoomEffectData
	{

		public uint   m_ID;   ///< エフェクトID.
		public float  m_ZoomTime;   ///< カメラがズームインする時間.
		public float  m_Distance;   ///< カメラとキャラクターの距離.
		public float  m_StopTime;   ///< カメラと対象キャラクターの距離を保つ時間.
		public float  m_ReturnTime;   ///< カメラが戻ってくる時間.
		public float  m_ReturnRate;   ///< カメラが戻ってくる速度減衰.

		/// <summary>
		/// Clear resets every value to zero, including the ID, the same as a new instance.
		/// </summary>
		public void clear()
		{
			m_ID = 0;
			m_ZoomTime = 0.0f;
			m_Distance = 0.0f;
			m_StopTime = 0.0f;
			m_ReturnTime = 0.0f;
			m_ReturnRate = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_CameraZoomEffectData(this));
		}
		public static t_CameraZoomEffectData Unpack(byte[] bin)
		{
			t_CameraZoomEffectData __x;
			Boxers.Unbox_t_CameraZoomEffectData(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
