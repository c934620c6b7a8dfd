/*
 * Parameters for one camera shake: duration, the minimum and maximum strength on each axis, and a
 * hold time and decay rate. The class only stores these values and serializes them through Boxers
 * and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// カメラ揺れエフェクト.
	/// </summary>
	public class t_CameraShakeEffectData
	{

		public uint   m_ID;   ///< エフェクトID.
		public float  m_Time;   ///< 振動時間(秒).
		public float  m_MinX;   ///< X方向最小強度.
		public float  m_MinY;   ///< Y方向最小強度.
		public float  m_MinZ;   ///< Z方向最小強度(３Ｄであれば).
		public float  m_MaxX;   ///< X方向最大強度.
		public float  m_MaxY;   ///< Y方向最大強度.
		public float  m_MaxZ;   ///< Z方向最大強度.
		public float  m_AttenuationTime;   ///< 振動が指定した強度で継続する時間.
		public float  m_AttenuationRate;   ///< 振動の減衰度合い.

		/// <summary>
		/// Clear zeroes every field, so a cleared shake has zero duration and zero strength on all
		/// three axes.
		/// </summary>
		public void clear()
		{
			m_ID = 0;
			m_Time = 0.0f;
			m_MinX = 0.0f;
			m_MinY = 0.0f;
			m_MinZ = 0.0f;
			m_MaxX = 0.0f;
			m_MaxY = 0.0f;
			m_MaxZ = 0.0f;
			m_AttenuationTime = 0.0f;
			m_AttenuationRate = 0.0f;
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_CameraShakeEffectData(this));
		}
		public static t_CameraShakeEffectData Unpack(byte[] bin)
		{
			t_CameraShakeEffectData __x;
			Boxers.Unbox_t_CameraShakeEffectData(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
