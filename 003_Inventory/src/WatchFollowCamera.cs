/*
 * Follow-camera extension that aims at the character found by TargetUID. Each Procedure call
 * places the camera cameraDistance back from the character's centre bone, raised by its camera
 * height offset, along the camera's current angles. Attaching it removes the default follow
 * extension.
 */
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(FollowCamera))]
public class WatchFollowCamera : MonoBehaviour, FollowCamera.IExtension
{
  public CharacterUID TargetUID;

  /// <summary>
  /// Last good focus point, returned when there is no target, no character or no centre bone, so
  /// the camera holds position instead of jumping.
  /// </summary>
  private Vector3 _previewPosition = Vector3.zero;

  private void Awake()
  {
    gameObject.GetComponent<FollowCamera>().AttachExtension(this);
  }

  private Vector3 FocusPosition
  {
    get
    {
      CChar ch = null;
      if (TargetUID == null)
      {
        return _previewPosition;
      }
      ch = CharManager.Instance.Find(TargetUID);
      if (ch == null)
      {
        return _previewPosition;
      }
      var t = ch.Model.GetTransform(e_CharBone.CENTER);
      if (t == null) return _previewPosition;
      var result = t.position;
      result.y += ch.Model.CameraHeightOffset;
      _previewPosition = result;
      return result;
    }
  }

  public FollowCamera.EXTENSION_PRIORITY Priority
  {
    get { return FollowCamera.EXTENSION_PRIORITY.WATCH_FOLLOW; }
  }

  public void Procedure(FollowCamera MainCamera)
  {
    var focus = FocusPosition;

    var ea = Quaternion.Euler(MainCamera.angleX, MainCamera.angleY, MainCamera.angleZ) * Vector3.forward;
    MainCamera.transform.position = focus - ea * MainCamera.cameraDistance;

    MainCamera.FocusPosition = focus;
  }

  public void OnAttach(FollowCamera MainCamera)
  {
    gameObject.GetComponent<FollowCamera>().DetachExtention(FollowCamera.EXTENSION_PRIORITY.DEFAULT_FOLLOW);
  }

  public void OnDetach(FollowCamera MainCamera)
  {

  }
}
