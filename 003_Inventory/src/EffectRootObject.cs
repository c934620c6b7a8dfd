/*
 * Finds or creates one root object named EffectRoot that groups effects under four children for
 * sound, billboard, model and particle effects. Each static property goes through Instance, so the
 * first access finds or creates the root, and Awake builds the four children. OnDestroy clears the
 * cached instance, so the next access looks the root up again.
 */
using UnityEngine;

/// <summary>
/// エフェクトをまとめるために
/// ゲームオブジェクト化するクラスです
/// </summary>
public sealed class EffectRootObject : MonoBehaviour
{
	/// <summary>
	/// エフェクトのルートオブジェクトインスタンス
	/// 呼んだ時にエフェクトのルートオブジェクトが
	/// 無い場合は探して無い場合は作成します
	/// </summary>
	static EffectRootObject Instance
	{
		get
		{
			// Unity's null check is also true for a destroyed object, so a destroyed root is
			// replaced on the next access.
			if(m_Instance == null)
			{
				m_Instance = UnityExtensions.FindOrCreateGlobalGameObject<EffectRootObject>(m_Instance, "EffectRoot");
			}
			
			return m_Instance;
		}
	}
	
	/// <summary>
	/// シングルトンを利用するための変数です
	/// </summary>
	private static EffectRootObject m_Instance;
	
	/// <summary>
	/// サウンドエフェクトのゲームオブジェクト
	/// </summary>
	public static GameObject SoundEffect { get { return Instance.m_SoundEffect; } }
	private GameObject m_SoundEffect;
	
	/// <summary>
	/// ビルボードエフェクトのゲームオブジェクト
	/// </summary>
	public static GameObject BillboardEffect { get { return Instance.m_BillboardEffect; } }
	private GameObject m_BillboardEffect;
	
	/// <summary>
	/// モデルエフェクトのゲームオブジェクト
	/// </summary>
	public static GameObject ModelEffect { get { return Instance.m_ModelEffect; } }
	private GameObject m_ModelEffect;
	
	/// <summary>
	/// パーティクルエフェクトのゲームオブジェクト
	/// </summary>
	public static GameObject ParticleEffect { get { return Instance.m_ParticleEffect; } }
	private GameObject m_ParticleEffect;
	
	/// <summary>
	/// エフェクトのルートオブジェクトの生成
	/// </summary>
	private void GenerateEffectRoot()
	{
		m_SoundEffect = gameObject.AddChild("SoundEffect");
		m_BillboardEffect = gameObject.AddChild("BillboardEffect");
		m_ModelEffect = gameObject.AddChild("ModelEffect");
		m_ParticleEffect = gameObject.AddChild("ParticleEffect");
	}

	/// <summary>
	/// MonoBehaviour.Awakeの代わりのメソッドです
	/// </summary>
	private void Awake()
	{
		GenerateEffectRoot();
	}
	
	/// <summary>
	/// MonoBehaviour.OnDestroyの代わりのメソッドです
	/// </summary>
	private void OnDestroy()
	{
		m_Instance = null;
	}
}
