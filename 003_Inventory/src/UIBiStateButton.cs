/*
 * Switches a button between usable and unusable. Setting ButtonEnabled toggles the collider and
 * sets the state sprite to 1 or 0, looking on this object or its children when either is
 * unassigned.
 */
using UnityEngine;

[AddComponentMenu("Mirrorz UI/Interaction/BiState Button")]
public sealed class UIBiStateButton : MonoBehaviour
{
	public Collider TargetCollider;
	public UIStateSprite TargetSprite;

	private bool _enabled;
	public bool ButtonEnabled
	{
		get { return _enabled; }
		set
		{
			_enabled = value;
			TargetCollider = TargetCollider ?? GetComponent<Collider>() ?? GetComponentInChildren<Collider>();
			if (TargetCollider != null) 
				TargetCollider.enabled = value;

			TargetSprite = TargetSprite ?? GetComponent<UIStateSprite>() ?? GetComponentInChildren<UIStateSprite>();
			if (TargetSprite != null)
				TargetSprite.State = value ? 1 : 0;
		}
	}
}
