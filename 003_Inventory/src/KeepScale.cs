/*
 * Records the world scale at Awake and reapplies it through SetLossyScale after every frame's
 * updates.
 */
using UnityEngine;

/// <summary>
/// lossyScale固定
/// </summary>
public sealed class KeepScale : MonoBehaviour
{
	private Vector3 initLossy;

	void Awake()
	{
		this.initLossy = transform.lossyScale;
	}

	void LateUpdate()
	{
		transform.SetLossyScale(this.initLossy);
	}

}
