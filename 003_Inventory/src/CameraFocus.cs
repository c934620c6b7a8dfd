/*
 * FollowCamera extension that pins the camera's focus point. Request stores a position on the
 * shared extension instance, and each Procedure call applies it until null is requested.
 */
using UnityEngine;

/// <summary>
/// カメラ注視点の固定。null を渡すと解除する。
/// </summary>
[RequireComponent( typeof( FollowCamera ) )]
public class CameraFocus : MonoBehaviour, FollowCamera.IExtension
{
	Vector3? _focus;

	public static void Request( Vector3? focus )
	{
		// Without a main camera the request is dropped and not kept.
		if( null == Camera.main ) return;
		FollowCamera.GetCameraExtension<CameraFocus>()._focus = focus;
	}

	void Awake()
	{
		gameObject.GetComponent<FollowCamera>().AttachExtension( this );
	}

	public FollowCamera.EXTENSION_PRIORITY Priority { get { return FollowCamera.EXTENSION_PRIORITY.DEBUG_FOCUS; } }

	public void Procedure( FollowCamera MainCamera )
	{
		if( null != _focus ) MainCamera.FocusPosition = _focus.Value;
	}

	public void OnAttach( FollowCamera MainCamera ) { }
	public void OnDetach( FollowCamera MainCamera ) { }
}
