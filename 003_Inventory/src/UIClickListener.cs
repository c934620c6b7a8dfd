/*
 * Re-raises the click, double-click and press events of the object's UIEventListener through
 * public delegates. Events are dropped when the object's BoxCollider reports that touch is not
 * possible. Click and double-click pass at most once per frame across all instances, because the
 * frame counters are static. A press raises onPress(true) and onPush, and a release raises
 * onPress(false) and onUp, but only after an accepted press.
 */
using UnityEngine;

/// <summary>
/// UIのクリック検知用リスナー
/// ボタンのクリック時とリリース時のイベントを両方取得できるようになっている
/// UIEventListenerには解除が面倒なのでこちらを使う
/// </summary>
public class UIClickListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    /// <summary>
    /// Each delegate starts with an empty handler, so it can be invoked without a null check.
    /// </summary>
    public VoidDelegate onClick = delegate { };
    public VoidDelegate onDoubleClick = delegate { };
    public BoolDelegate onPress = delegate { };
    public VoidDelegate onPush = delegate { };
    public VoidDelegate onUp = delegate { };

    /// <summary>
    /// These counters are shared by every instance, so the first click handled in a frame blocks
    /// any other listener's click in that same frame.
    /// </summary>
    private static int shareClickedFrameCount = -1;
    private static int shareDoubleClickedFrameCount = -1;


    BoxCollider m_collider;

    void Awake()
    {
        m_collider = GetComponent<BoxCollider>();
        UIEventListener.Get(gameObject).onClick += OnClickInternal;
        UIEventListener.Get(gameObject).onDoubleClick += OnDoubleClickInternal;
        UIEventListener.Get(gameObject).onPress += OnPressInternal;
    }

    /// <summary>
    /// Removes exactly the handlers added in Awake.
    /// </summary>
    void OnDestroy()
    {
        UIEventListener.Get(gameObject).onClick -= OnClickInternal;
        UIEventListener.Get(gameObject).onDoubleClick -= OnDoubleClickInternal;
        UIEventListener.Get(gameObject).onPress -= OnPressInternal;
    }

    /// <summary>
    /// Returns the existing listener on the object or adds a new one.
    /// </summary>
    public static UIClickListener Get(GameObject go)
    {
        return go.GetOrAddComponent<UIClickListener>();
    }

    private void OnClickInternal(GameObject go)
    {
        if (shareClickedFrameCount == Time.frameCount)
            return;

        if (!m_collider.IsTouchPossible())
            return;

        shareClickedFrameCount = Time.frameCount;

        onClick(go);
    }

    private void OnDoubleClickInternal(GameObject go)
    {
        if (shareDoubleClickedFrameCount == Time.frameCount)
            return;

        if (!m_collider.IsTouchPossible())
            return;

        shareDoubleClickedFrameCount = Time.frameCount;

        onDoubleClick(go);
    }

    private void OnPressInternal(GameObject go, bool isPressed)
    {
        if (isPressed)
        {
            if (!m_collider.IsTouchPossible())
                return;

            // Counts accepted presses, so a release whose press was rejected raises nothing.
            pushCounter += 1;
            onPress(go, true);
            onPush(go);
        }
        else if (pushCounter > 0)
        {
            pushCounter -= 1;
            onPress(go, false);
            onUp(go);
        }
    }

    int pushCounter;
}
