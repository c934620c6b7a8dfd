/*
 * Parameters for one particle emitter: how many particles to spawn and how often, their lifetime
 * and its random spread, the spawn range, acceleration on each axis, damping, ranges for initial
 * speed and angle, and how size and alpha move from start to end values over a fade time. It also
 * names a billboard effect and a sound effect by ID and carries the shared quality override bits.
 * The class only stores these values, and Pack and Unpack serialize them through Boxers and
 * MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// パーティクルエフェクトデータ.
	/// </summary>
	public class t_ParticleEffect
	{

		public EffectPlayQualitySetting qualitySetting = new EffectPlayQualitySetting();   ///< エフェクト個別横取り設定.
		public EffectId m_id = new EffectId();   ///< エフェクトのＩＤ.
		public EffectId m_billboard_id = new EffectId();   ///< ビルボードエフェクトのＩＤ.
		public uint   m_hierarchy;   ///< どの座標系を前提にするか.
		public e_EffectFlag m_flag = e_EffectFlag.Loop_Once;   ///< 再生フラグ.
		/// <summary>
		/// The particle count is a short, so it is limited to 32767.
		/// </summary>
		public short  m_num;   ///< パーティクル生成数.
		public float  m_span;   ///< パーティクル生成間隔.
		public float  m_lifeTime;   ///< パーティクルの寿命.
		public float  m_lifeTimeRate;   ///< パーティクルの寿命ランダム.
		public float  m_generateRange;   ///< パーティクルの生成範囲.
		public float  m_accelX;   ///< X方向のパーティクルの重力加速度.
		public float  m_accelY;   ///< Y方向のパーティクルの重力加速度.
		public float  m_accelZ;   ///< Z方向のパーティクルの重力加速度.
		public float  m_damping;   ///< パーティクルの速度減衰(小→大で急減速).
		public float  m_minSpeed;   ///< パーティクルの初速(最小).
		public float  m_maxSpeed;   ///< パーティクルの初速(最大).
		/// <summary>
		/// The angle bounds are shorts and hold whole units only, unlike the float sizes and
		/// speeds.
		/// </summary>
		public short  m_minAngleX;   ///< パーティクルの発射姿勢ａ.
		public short  m_maxAngleX;   ///< パーティクルの発射姿勢ａ.
		public short  m_minAngleY;   ///< パーティクルの発射姿勢ｂ.
		public short  m_maxAngleY;   ///< パーティクルの発射姿勢ｂ.
		public float  m_startSize;   ///< 開始時のパーティクルのサイズ.
		public float  m_endSize;   ///< 一時停止時のパーティクルのサイズ.
		public float  m_sizeFadeTime;   ///< 瞬間移動だとバグるので徐々にサイズを変化させる.
		public float  m_startAlpha;   ///< 開始時のパーティクルのＡ.
		public float  m_endAlpha;   ///< 一時停止時のパーティクルのＡ.
		public float  m_alphaFadeTime;   ///< 瞬間移動だとバグるので徐々にＡを変化(フェード)させる.
		public EffectId m_soundEffectId = new EffectId();   ///< 関連するSEのID.

		/// <summary>
		/// Clear resets every numeric field to zero, including the start size and start alpha,
		/// unlike t_EffectColor, whose defaults are 1.0.
		/// </summary>
		public void clear()
		{
			qualitySetting = new EffectPlayQualitySetting();
			m_id = new EffectId();
			m_billboard_id = new EffectId();
			m_hierarchy = 0;
			m_flag = e_EffectFlag.Loop_Once;
			m_num = 0;
			m_span = 0.0f;
			m_lifeTime = 0.0f;
			m_lifeTimeRate = 0.0f;
			m_generateRange = 0.0f;
			m_accelX = 0.0f;
			m_accelY = 0.0f;
			m_accelZ = 0.0f;
			m_damping = 0.0f;
			m_minSpeed = 0.0f;
			m_maxSpeed = 0.0f;
			m_minAngleX = 0;
			m_maxAngleX = 0;
			m_minAngleY = 0;
			m_maxAngleY = 0;
			m_startSize = 0.0f;
			m_endSize = 0.0f;
			m_sizeFadeTime = 0.0f;
			m_startAlpha = 0.0f;
			m_endAlpha = 0.0f;
			m_alphaFadeTime = 0.0f;
			m_soundEffectId = new EffectId();
		}

		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_t_ParticleEffect(this));
		}
		public static t_ParticleEffect Unpack(byte[] bin)
		{
			t_ParticleEffect __x;
			Boxers.Unbox_t_ParticleEffect(out __x, MsgPackDecoder.Decode(bin));
			return __x;
		}
	}
}
