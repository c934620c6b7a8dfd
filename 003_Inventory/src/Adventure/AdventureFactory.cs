/*
 * Instantiates the cutscene prefab under a given parent at a local position and returns its
 * AdventureController. The prefab is loaded from Resources the first time it is needed and cached
 * in a field for later calls.
 */
using UnityEngine;

namespace Adventure
{
	public class AdventureFactory : MonoBehaviour
	{
		#region Fields

		/// <summary>
		/// Each created instance is renamed to this value.
		/// </summary>
		public const string InstanceName = "AdventureCutScene";

		private const string prefabName = "Prefab/AdventureCutscene";

		private GameObject prefab;

		#endregion

		#region Properties

		private GameObject Prefab
		{
			get
			{
				if (prefab == null)
				{
					// The load is retried on each access while the cached field is still null.
					prefab = Resources.Load(prefabName) as GameObject;
				}
				return prefab;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// 生成
		/// </summary>
		public AdventureController Create(GameObject parent, Vector3 localPosition)
		{
			var instance = Prefab.InstantiateAsChildOf(parent);
			instance.name = InstanceName;
			instance.transform.localPosition = localPosition;
			return instance.GetComponent<AdventureController>();
		}

		#endregion
	}
}
