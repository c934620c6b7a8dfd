/*
 * Floors this object's local position and scale in LateUpdate, after this frame's Update calls
 * have moved them.
 */
using UnityEngine;

public class TransformQuantizer : MonoBehaviour {
	void LateUpdate() {
		transform.localPosition = transform.localPosition.Floor();
		transform.localScale = transform.localScale.Floor();
	}
}
