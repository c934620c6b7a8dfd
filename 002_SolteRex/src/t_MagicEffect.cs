/*
 * Holds one magic effect as a ulong unique id, the effect definition id and an array of effect
 * values. clear resets all three, and the object round-trips through Boxers and MessagePack.
 */
namespace SolteRex
{
	// マジックエフェクト
	public class t_MagicEffect {
		// ユニークID
		public ulong m_uid = 0;
		// マジックエフェクトID
		public MagicEffectId m_id = new MagicEffectId();
		// 効果値
		public double[] m_aValue = new double[ 0 ];

		// 初期化
		public void clear() {
			m_uid = 0;
			m_id = new MagicEffectId();
			m_aValue = new double[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_MagicEffect(this));
		}
		public static t_MagicEffect Unpack(byte[] bin) {
			t_MagicEffect retclass;

			Boxers.Unbox_t_MagicEffect( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
