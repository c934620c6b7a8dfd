/*
 * Arranges the RevoluteTargets on a circle around RevolutionPivot and turns the circle one slot
 * per horizontal drag. OnPress records the selected slot, and OnDrag sets targetIndex one step
 * from it once the drag passes DragThreshold. Update eases currentAngle toward that slot and
 * repositions each target facing RevolutionForward. It raises OnBeginSwipe when motion starts and
 * OnSelectionChanged when it settles, then dims the unselected targets.
 */
using System;

using UnityEngine;

public sealed class SwipeRevolutor : MonoBehaviour {
	public GameObject[] RevoluteTargets = null;
	public Transform RevolutionPivot = null;
	public float RevoluteRadius = 1;
	public float RevoluteSpeed = 1;
	public float DragThreshold = 5;
	public Transform RevolutionForward = null;

	private int targetIndex = 0;
	public event Action<SwipeRevolutor> OnBeginSwipe = (_ => {});
	private bool swipping = false;
	public event Action<SwipeRevolutor> OnSelectionChanged = (_ => {});
	public int SelectedIndex { get; private set; }

	private float currentAngle = 0;

	private int originalIndex = 0;

	/// <summary>
	/// Wraps into [0, max) even for negative input, so Modulo(-30, 360) is 330 where % alone gives
	/// -30.
	/// </summary>
	private static float Modulo( float val, float max ) {
		float rv = val % max;
		if ( rv < 0 ) {
			rv += max;
		}
		return rv;
	}

	private static int Modulo( int val, int max ) {
		int rv = val % max;
		if ( rv < 0 ) {
			rv += max;
		}
		return rv;
	}

	private void Update() {
		if ( RevoluteTargets.Length < 1 ) {
			return;
		}

		SelectedIndex = Modulo(SelectedIndex, RevoluteTargets.Length);
		// An index stepped past either end wraps; with four targets, -1 becomes 3 and its slot
		// angle is 270.
		targetIndex = Modulo( targetIndex, RevoluteTargets.Length );
		float targetAngle = 360.0f * targetIndex / RevoluteTargets.Length;
		float angleDist = Mathf.DeltaAngle( targetAngle, currentAngle );
		float delta = RevoluteSpeed * Time.deltaTime;
		// Moves at most RevoluteSpeed degrees per second and snaps once the gap is smaller than
		// one step. Both step directions are tried, so the turn goes the shorter way round.
		if ( Mathf.Abs( angleDist ) < delta ) {
			currentAngle = targetAngle;
		} else {
			var posClosest = Mathf.DeltaAngle( targetAngle, currentAngle + delta );
			var negClosest = Mathf.DeltaAngle( targetAngle, currentAngle - delta );
			if ( Mathf.Abs( posClosest ) < Mathf.Abs( negClosest ) ) {
				currentAngle = Modulo( currentAngle + delta, 360 );
			} else {
				currentAngle = Modulo( currentAngle - delta, 360 );
			}
		}

		var per = 360.0f / RevoluteTargets.Length;
		for ( var i = 0; i < RevoluteTargets.Length; i++ ) {
			// Subtracting each slot's angle puts the slot chosen by targetIndex at angle 0 once
			// the circle has settled.
			float angle = Modulo( currentAngle - 360.0f * i / RevoluteTargets.Length, 360 );
			var dist = Mathf.DeltaAngle( 0, angle );
			// Selection only switches within per/32 of angle 0, which is 90/32, about 2.8 degrees,
			// with four targets.
			if ( Mathf.Abs( dist ) < per / 32) {
				SelectedIndex = i;
			}
			var poolTrans = RevoluteTargets[i].transform;
			poolTrans.position = RevolutionPivot.position; // 回転の中心軸
			poolTrans.Translate(new Vector3(Mathf.Sin(angle * Mathf.Deg2Rad), 0, Mathf.Cos(angle * Mathf.Deg2Rad)) * RevoluteRadius); // 自分の位置に加える
			poolTrans.LookAt( RevolutionForward );
		}

		if ( !swipping && (currentAngle != targetAngle) ) {
			OnBeginSwipe(this);
			swipping = true;
		}

		if ( swipping && (currentAngle == targetAngle) ) {
			OnSelectionChanged(this);
			swipping = false;
		}
		
		blackUnselectedModelOut();
	}

	private void OnPress( bool press ) {
		if ( press ) {
			originalIndex = SelectedIndex;
		}
	}

	private void OnDrag( Vector2 a ) {
		var delta = UICamera.currentTouch.totalDelta.x;
		if ( delta < -DragThreshold ) {
			targetIndex = originalIndex + 1;
		} else if (DragThreshold < delta ) {
			targetIndex = originalIndex - 1;
		} else {
			targetIndex = originalIndex;
		}
	}
	
	private void blackUnselectedModelOut() {
		for ( var i = 0; i < RevoluteTargets.Length; i++ ) {
			RevoluteTargets[ i ].gameObject.GetComponent<CharShape>().SetAmbientColor( (i != SelectedIndex) ? new Vector4(0.4f,0.4f,0.4f,0.4f) : new Vector4(1,1,1,1) );
		}
	}
}
