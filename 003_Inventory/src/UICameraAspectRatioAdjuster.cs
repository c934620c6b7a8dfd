/*
 * On Start, sets the UI root's manual height so a 960x640 logical area fits the screen and records
 * the resulting display resolution. It also adds an inactive FrameAnchor child if none exists,
 * then raises OnAdjusted once.
 */
using UnityEngine;

[RequireComponent(typeof(UIRoot))]
public sealed class UICameraAspectRatioAdjuster : MonoBehaviour
{
    public static readonly Vector2 LogicalResolution = new Vector2(960f, 640f);

    public event System.Action<UICameraAspectRatioAdjuster> OnAdjusted = _ => {};

    public Vector2 DisplayResolution { get; private set; }

    public bool Adjusted { get; private set; }

    void Awake()
    {
        Adjusted = false;
    }

    void Start()
    {
        var uiRoot = GetComponent<UIRoot>();
        // Height is at least 640 and grows on narrower screens. For example, 1024x768 gives 960 ×
        // 768 / 1024 = 720, while 1136x640 gives 540.8 and stays at 640.
        uiRoot.manualHeight = (int)Mathf.Max(LogicalResolution.y, LogicalResolution.x * Screen.height / Screen.width);

        if (transform.FindChildObject("FrameAnchor") == null)
        {
            GameObject prefab = Resources.Load("Prefab/FrameAnchor") as GameObject;
            GameObject obj = prefab.InstantiateAsChildOf(gameObject);
            obj.name = "FrameAnchor";
            NGUITools.SetActive(obj, false);
        }

        // Width follows the screen's aspect at that height, so 1024x768 gives 1024 / 768 × 720 =
        // 960.
        float w = (float)Screen.width / Screen.height * uiRoot.manualHeight;
        DisplayResolution = new Vector2(w, uiRoot.manualHeight);
        Adjusted = true;
        OnAdjusted(this);
    }
}
