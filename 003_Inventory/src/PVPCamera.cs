/*
 * Plugs a PvP extension into the FollowCamera on the same object to turn the camera around on
 * demand. On attach it records the camera's current Y angle. Each Procedure call then sets angleY
 * to that angle, plus 180 degrees while Enable is true.
 */
using UnityEngine;

/// <summary>
/// PVP時のカメラ移動を行います
/// </summary>
[RequireComponent(typeof(FollowCamera))]
public class PVPCamera : MonoBehaviour, FollowCamera.IExtension
{
    /// <summary>
    /// 無効にする事ができます
    /// </summary>
    [SerializeField] bool m_Enable = false;

    /// <summary>
    /// Enable
    /// </summary>
    public bool Enable
    {
        get { return this.m_Enable; }
        set { this.m_Enable = value; }
    }

    float m_AngleY = 0.0f;

    //========================================================================================

    /// <summary>
    /// アタッチします
    /// </summary>
    private void Awake()
    {
        this.gameObject.GetComponent<FollowCamera>().AttachExtension(this);
    }

    #region FollowCamera.IExtension

    public FollowCamera.EXTENSION_PRIORITY Priority
    {
        get { return FollowCamera.EXTENSION_PRIORITY.PVP; }
    }

    public void Procedure(FollowCamera MainCamera)
    {
        // Example: a recorded 30 gives 210 when enabled and 30 when disabled. The result is always
        // relative to the angle captured at attach time.
        MainCamera.angleY = this.m_AngleY + (this.Enable ? 180 : 0);
    }

    public void OnAttach(FollowCamera MainCamera)
    {
        this.m_AngleY = MainCamera.angleY;
    }

    public void OnDetach(FollowCamera MainCamera) { }
    #endregion
}
