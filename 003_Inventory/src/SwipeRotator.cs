/*
 * Spins RotateTarget about its Y axis. Drags add -delta.x times RotateAccel degrees to an angle
 * kept in [0, 360), and Update applies it with a 180-degree offset. A press released without any
 * drag resets the angle to 0.
 */
using UnityEngine;

public sealed class SwipeRotator : MonoBehaviour {
	public GameObject RotateTarget = null;
	public float RotateAccel = 1;

	private float angle = 0;
	public float RotateAngle {
		get { return angle; }
		set {
			angle = 0;
			AddRotate( value );
		}
	}

	/// <summary>
	/// For example, an angle of 350 plus 20 gives 370, which wraps to 10.
	/// </summary>
	public void AddRotate( float deg ) {
		float set = angle + deg;
		while ( set >= 360 ) {
			set -= 360;
		}
		while ( set < 0 ) {
			set += 360;
		}
		angle = set;
	}

	private void Update() {
		if ( RotateTarget == null ) {
			return;
		}
		var trans = RotateTarget.transform;
		trans.localRotation = Quaternion.Euler( 0, angle + 180, 0 );
	}

	private enum Trigger {
		None,
		OnClick,
		OnDrag
	}

	private Trigger trigger = Trigger.None;

	private void OnDrag( Vector2 delta ) {
		trigger = Trigger.OnDrag;
		AddRotate( -delta.x * RotateAccel );
	}
	
	private void OnPress( bool begin ) {
		if ( begin ) {
			trigger = Trigger.None;
			return;
		}
		if ( trigger != Trigger.OnDrag ) {
			angle = 0;
			trigger = Trigger.OnClick;
		} else {
			trigger = Trigger.None;
		}
	}
}
