/*
 * On-screen movement stick with a base and a knob child. A touch drag moves the base to the touch
 * point and pushes the knob a fixed radius in the drag direction; releasing returns both to the
 * home position. In gamepad mode Update drives the knob from the input axes instead.
 */
using UnityEngine;

public sealed class VirtualStick : MonoBehaviour
{
    private Transform basepos;
    private Transform stickpos;
    private UIRoot root;
    /// <summary>
    /// Replaced by the object's own position once the display adjuster has run.
    /// </summary>
    private Vector3 homePosition = new Vector3(-368, -208, 0);

    [SerializeField]
    private float stickRadius = 64;

    [SerializeField]
    private float backlashRadius = 1;

    private bool released = true;

    public Vector2 MoveVector
    {
        get
        {
            Vector3 vec = stickpos.localPosition - basepos.localPosition;
            // SetStickPosition puts the knob either on the base or exactly stickRadius from it, so
            // the result has length 0 or 1; a drag straight right gives (1, 0).
            return new Vector2(vec.x, vec.y) / stickRadius;
        }
    }

    public void ForceRelease()
    {
        SetStickPosition(homePosition, Vector3.zero);
        released = true;
    }

    private void Awake()
    {
        basepos = transform.FindChildAs<Transform>("base");
        stickpos = transform.FindChildAs<Transform>("stick");
        root = NGUITools.FindInParents<UIRoot>(gameObject);

        var adj = GetComponent<DisplayAdjuster>();
        if (adj.Adjusted)
            SetHomePosition(adj);
        else
            adj.OnAdjusted += SetHomePosition;
    }

    private void SetHomePosition(DisplayAdjuster a)
    {
        homePosition = transform.localPosition;
        SetStickPosition(homePosition, Vector3.zero);
        // The object is moved to the origin after its position is saved as home, so the home
        // coordinates can be applied directly to the base.
        transform.localPosition = Vector3.zero;
    }

    void Update()
    {
        Vector3 v = Vector3.zero;
        if (!CDebugCommandMgr.IsGamePadMode)
        {
            return;
        }
        v = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);

        if (v != Vector3.zero)
        {
            SetStickPosition(basepos.localPosition, v);
            _pressedKey = true;
        }
        else
        {
            if (_pressedKey)
            {
                SetStickPosition(basepos.localPosition, Vector3.zero);
                _pressedKey = false;
            }
        }
    }

    bool _pressedKey = false;

    private int? touchId = null;

    private void OnDrag(Vector2 a)
    {
        if (!this.GetComponent<Collider>().enabled)
        {
            return;
        }

        UICamera.MouseOrTouch touch;
        if (released)
        {
            if (!touchId.HasValue)
            {
                released = false;
                touchId = UICamera.currentTouchID;
                // Converts the touch pixel position to UI units centred on the screen: scale by
                // pixelSizeAdjustment, then subtract half the virtual screen size, whose width is
                // activeHeight times the aspect ratio.
                SetStickPosition(
                    UICamera.currentTouch.pos * root.pixelSizeAdjustment -
                        new Vector2(root.activeHeight * Screen.width / Screen.height, root.activeHeight) / 2f,
                    Vector3.zero);
            }
        }

        if (!released)
        {
            // With no stored touch id the current id is compared with itself, so any touch passes.
            if ((touchId ?? UICamera.currentTouchID) == UICamera.currentTouchID)
            {
                touch = UICamera.currentTouch;
                // Drags shorter than backlashRadius keep the knob centred, so tiny movements give
                // a zero MoveVector.
                if (touch.totalDelta.sqrMagnitude < backlashRadius * backlashRadius)
                {
                    SetStickPosition(basepos.localPosition, Vector3.zero);
                }
                else
                {
                    SetStickPosition(basepos.localPosition, touch.totalDelta);
                }
            }
        }
    }

    private void OnPress(bool pressed)
    {
        if (!pressed)
        {
            if ((touchId ?? UICamera.currentTouchID) == UICamera.currentTouchID)
            {
                touchId = null;
                SetStickPosition(homePosition, Vector3.zero);
            }
            released = true;
        }
    }

    private void SetStickPosition(Vector3 center, Vector3 angle)
    {
        basepos.localPosition = center;
        stickpos.localPosition = center + angle.normalized * stickRadius;
    }
}
