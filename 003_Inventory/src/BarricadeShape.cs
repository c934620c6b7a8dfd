/*
 * Map barricade whose model is loaded from ModelCache and parented under this object. Its active
 * state and its grid blocking flag follow the occurrence notifications.
 */
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

/// <summary>
/// マップ上のバリケード。イベント発生で現れたり消えたりし、足元のグリッドの通行を塞ぐ。
/// </summary>
public sealed class BarricadeShape : MonoBehaviour
{
	private GameObject root;

	/// <summary> 塞ぐグリッドの範囲 </summary>
	public t_AllocatableRectObject Footprint { get; set; }
	public MapGeometry Map { get; set; }

	public Task SetMeshAsync(MulId id)
	{
		return ModelCache.Instance.LoadAsync(id).OnComplete(t => {
			// Instantiate may give null. In that case nothing is attached and root stays null.
			root = t.Result.Instantiate();
			if (root != null) {
				root.transform.parent = transform;
				root.transform.localPosition = Vector3.zero;
				root.transform.localRotation = Quaternion.identity;
			}
		});
	}

	/// <summary> GmsvOccur の通知。hasAppear が偽ならバリケードは壊れて通れるようになる。 </summary>
	public void OnOccured(bool hasAppear)
	{
		gameObject.SetActive(hasAppear);
		// The grid flag changes only when both Map and Footprint are set; otherwise only
		// visibility changes.
		if (Map != null && Footprint != null) Map.SetGridFlag(Footprint, MapDataGridInfo.IsBarricade, hasAppear);
	}
}
