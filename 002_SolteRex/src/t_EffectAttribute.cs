/*
 * Holds one base effect ID and the effect IDs to use for no status and for the fire, water, earth
 * and wind attributes. Each is a separate EffectId instance.
 */
namespace SolteRex
{
	/// <summary>
	/// ジョブ別のエフェクトデータ.
	/// </summary>
	public class t_EffectAttribute
	{

		public EffectId m_id = new EffectId();   ///< エフェクトのＩＤ.
		public EffectId m_noneId = new EffectId();   ///< ステータスなしの時のエフェクトのＩＤ.
		public EffectId m_fireId = new EffectId();   ///< 火属性の時のエフェクトのＩＤ.
		public EffectId m_waterId = new EffectId();   ///< 水属性の時のエフェクトのＩＤ.
		public EffectId m_earthId = new EffectId();   ///< 土属性の時のエフェクトのＩＤ.
		public EffectId m_windId = new EffectId();   ///< 風属性の時のエフェクトのＩＤ.

		/// <summary>
		/// Clear creates a new EffectId for every slot, so no two slots share an instance after a
		/// reset.
		/// </summary>
		public void clear()
		{
			m_id = new EffectId();
			m_noneId = new EffectId();
			m_fireId = new EffectId();
			m_waterId = new EffectId();
			m_earthId = new EffectId();
			m_windId = new EffectId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_EffectAttribute(this));
		}
		public static t_EffectAttribute Unpack(byte[] bin)
		{
			t_EffectAttribute __x;
			Boxers.Unbox_t_EffectAttribute(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
