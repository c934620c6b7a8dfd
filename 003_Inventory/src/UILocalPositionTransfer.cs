/*
 * Each LateUpdate passes this object's local offset on to target. Own (0,5,0) turns target
 * (10,0,0) into (10,5,0), and own goes back to zero.
 */
using UnityEngine;

/// <summary>
/// オブジェクトの位置を指定先に移動させます
/// </summary>
public class UILocalPositionTransfer : MonoBehaviour {

    /// <summary>
    /// 移動先
    /// </summary>
    public Transform target;

	void LateUpdate () {
        if(target != null&&transform.localPosition != Vector3.zero)
        {
            target.localPosition += transform.localPosition;
            transform.localPosition = Vector3.zero;
        }
	}
}
