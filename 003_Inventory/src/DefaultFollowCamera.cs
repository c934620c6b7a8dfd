/*
 * Default camera behaviour for FollowCamera. It registers itself in Awake, and on each run keeps
 * the camera at a fixed rotation and distance from a point above the own player's head.
 */
using UnityEngine;

using SolteRex;

[RequireComponent( typeof( FollowCamera ) )]
public class DefaultFollowCamera : MonoBehaviour,FollowCamera.IExtension
{
	Vector3 _previewPosition = Vector3.zero;

	void Awake()
	{
		gameObject.GetComponent<FollowCamera>().AttachExtension( this );
	}

	#region implemented abstract members of FollowCamera.IExtension
	
	/// <summary>
	/// Head position raised by the model's camera height offset. When there is no own player or
	/// head bone, it returns the last good value, or zero before any.
	/// </summary>
	Vector3 FocusPosition
	{
		get
		{
		    COwnPlayer ownPlayer = CharManager.Instance.OwnPlayer;
			if( null == ownPlayer )
			{
				return _previewPosition;
			}
			
			Transform headtrans = ownPlayer.Model.GetTransform(e_CharBone.HEAD );
		    if( headtrans == null )
			{
				return _previewPosition;
			}
			
		    Vector3 focus = headtrans.position;
		    focus.y += ownPlayer.Model.CameraHeightOffset;
		    _previewPosition = focus;
		    return focus;
		}
	}
	
	public FollowCamera.EXTENSION_PRIORITY Priority {
		get {
			return FollowCamera.EXTENSION_PRIORITY.DEFAULT_FOLLOW;
		}
	}
	
	public void Procedure( FollowCamera MainCamera )
	{
	    Vector3 ownPlayerPosition = FocusPosition; // 通常はプレイヤーの移動を追う
	
	    Vector3 trans;
	    // Rotates forward by the camera's Euler angles and scales it by cameraDistance;
	    // subtracting this places the camera behind the focus.
	    trans = Quaternion.Euler( MainCamera.angleX, MainCamera.angleY, MainCamera.angleZ ) * Vector3.forward * MainCamera.cameraDistance;
	
	    MainCamera.transform.position = ownPlayerPosition - trans;
	    // Setting FocusPosition also turns the camera toward it with LookAt.
	    MainCamera.FocusPosition = ownPlayerPosition;
	}
	
	public void OnAttach( FollowCamera MainCamera )
	{
		
	}
	
	public void OnDetach( FollowCamera MainCamera )
	{
		
	}
	
	#endregion

}
