using UnityEngine;

namespace UnityToolbag {
	/// <summary>
	/// Performs caching of GameObject and Transform on Awake.
	/// </summary>
	public class FastCacheBehaviour : MonoBehaviour
	{
		GameObject _cachedGameObject;
		Transform _cachedTransform;

		/// <summary>
		/// GameObject this component is attached to (cached).
		/// </summary>
		public new GameObject gameObject { get; private set; }

		/// <summary>
		/// Transform this component is attached to (cached).
		/// </summary>
		public new Transform transform { get; private set; }

		/// <summary>
		/// Re-reads the engine's gameObject and transform into the cached properties. Call it when
		/// Awake has not run yet or the cache may be stale; every BeginInit calls it first because
		/// the members below read these properties.
		/// </summary>
		public void ResetCache() {
			gameObject = _cachedGameObject = base.gameObject;
			transform = _cachedTransform = base.transform;
		}

		/// <summary>
		/// Cache Transform and GameObject.
		/// </summary>
		protected virtual void Awake()
		{
			// Caches once on Awake, so later reads skip the engine lookup.
			gameObject = _cachedGameObject = base.gameObject;
			transform = _cachedTransform = base.transform;
		}
	}
}
