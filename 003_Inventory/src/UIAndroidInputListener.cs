/*
 * Calls onBack once each time the Escape key, which Unity reports for the Android Back button,
 * goes down; press records whether it was already held. When the collider check is on (Get sets
 * it, GetWithoutCollider clears it), the BoxCollider on the object must also pass IsTouchPossible.
 */
using UnityEngine;

public class UIAndroidInputListener : MonoBehaviour {
	private enum AndroidKeyCode {
		Back = KeyCode.Escape
	}

	public delegate void VoidDelegate( GameObject go );

	public VoidDelegate onBack = go => {};

	private bool press = false;

	private bool m_colliderCheck = false;
	private BoxCollider m_collider = null;

	private void Update() {
		if ( Input.GetKey( (KeyCode)AndroidKeyCode.Back ) ) {
			if ( !press ) {
				var is_pass = false;
				if ( m_colliderCheck ) {
					m_collider = m_collider ?? gameObject.GetComponent<BoxCollider>();
					if ( m_collider != null ) {
						is_pass = m_collider.IsTouchPossible();
					} else {
						Debug.LogWarning( "colliderCheck is true. but collider Component is not found." );
					}
				} else {
					is_pass = true;
				}
				if ( is_pass ) {
					onBack( gameObject );
				}
			}
			press = true;
		} else {
			press = false;
		}
	}

	private void OnEnable() {
		// A key held while the component is enabled counts as already pressed, so it must be
		// released and pressed again before onBack fires.
		press = true;
	}

	public static UIAndroidInputListener Get( GameObject go ) {
		var listener = go.GetOrAddComponent<UIAndroidInputListener>();
		listener.m_colliderCheck = true;
		return listener;
	}

	public static UIAndroidInputListener GetWithoutCollider( GameObject go ) {
		var listener = go.GetOrAddComponent<UIAndroidInputListener>();
		listener.m_colliderCheck = false;
		return listener;
	}
}
