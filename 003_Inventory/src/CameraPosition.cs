/*
 * FollowCamera extension that pins the camera's position. Request stores the position, and
 * Procedure moves the camera there on each call until null is requested.
 */
using UnityEngine;

/// <summary>
/// カメラ位置の固定。null を渡すと解除する。
/// </summary>
[RequireComponent( typeof( FollowCamera ) )]
public class CameraPosition : MonoBehaviour, FollowCamera.IExtension
{
	Vector3? _position;

	public static void Request( Vector3? position )
	{
		// Without a main camera the request is dropped and not kept.
		if( null == Camera.main ) return;
		FollowCamera.GetCameraExtension<CameraPosition>()._position = position;
	}

	void Awake()
	{
		gameObject.GetComponent<FollowCamera>().AttachExtension( this );
	}

	public FollowCamera.EXTENSION_PRIORITY Priority { get { return FollowCamera.EXTENSION_PRIORITY.DEBUG_POSITION; } }

	public void Procedure( FollowCamera MainCamera )
	{
		// With no stored position, this extension leaves the camera untouched.
		if( null == _position ) return;
		MainCamera.transform.position = _position.Value;
		// 向きは注視点へ向け直す
		MainCamera.FocusPosition = MainCamera.FocusPosition;
	}

	public void OnAttach( FollowCamera MainCamera ) { }
	public void OnDetach( FollowCamera MainCamera ) { }
}
