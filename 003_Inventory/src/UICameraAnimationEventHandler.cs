/*
 * Camera variant of the animation handler. After the base setup it caches the Camera component and
 * a child object named Projector; the base class uses this type to pick the layer for spawned
 * children.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICameraAnimationEventHandler : UIBaseAnimationEventHandler
{
	public Camera Camera
	{
		get;
		private set;
	}

	public GameObject Projector
	{
		get;
		set;
	}

    protected override void Awake()
    {
		base.Awake();
		Camera = GetComponent<Camera>();
		if(Camera == null)
		{
			Debug.LogError("Camera Component is not found.");
		}

		Projector = this.FindChildObject("Projector");
    }
}
