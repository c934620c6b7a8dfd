/*
 * Collects the camera shake and camera zoom effect definitions into two arrays so that they can be
 * serialized together through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// カメラエフェクトのまとめ.
	/// </summary>
	public class t_CameraEffectDatas
	{

		public t_CameraShakeEffectData[] m_aCameraShakeEffectDatas = new t_CameraShakeEffectData[0];   ///< カメラ揺れエフェクト一覧.
		public t_CameraZoomEffectData[] m_aCameraZoomEffectDatas = new t_CameraZoomEffectData[0];   ///< カメラズームエフェクト一覧.

		/// <summary>
		/// Clear sets both arrays back to empty rather than null, so after clear both can be
		/// iterated without a null check.
		/// </summary>
		public void clear()
		{
			m_aCameraShakeEffectDatas = new t_CameraShakeEffectData[0];
			m_aCameraZoomEffectDatas = new t_CameraZoomEffectData[0];
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_CameraEffectDatas(this));
		}
		public static t_CameraEffectDatas Unpack(byte[] bin)
		{
			t_CameraEffectDatas __x;
			Boxers.Unbox_t_CameraEffectDatas(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
