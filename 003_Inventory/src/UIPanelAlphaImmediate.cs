/*
 * Fades every UIWidget under this object by a shared alpha multiplier, and switches colliders and
 * child objects as that alpha crosses thresholds. Setup captures each widget's own alpha, and each
 * widget then gets that value times the multiplier: 0.8 times 0.5 gives 0.4. Widget and collider
 * changes are tracked separately, each by a last-seen alpha and a level: 2 above 0.99, 1 in
 * between, 0 below 0.01. Update applies both. The Alpha setter applies colliders at once and
 * leaves widgets to the next Update.
 */
using UnityEngine;

/// <summary>
/// Panel Alpha Immediate
/// </summary>
[AddComponentMenu("Garvoria UI/Interaction/Panel Alpha Immediate")]
public class UIPanelAlphaImmediate : MonoBehaviour
{
    private Collider[] mColliders;
    private UIWidget[] mWidgets;
    /// <summary>
    /// Each widget's alpha at Setup time, indexed the same as mWidgets.
    /// </summary>
    private float[] mAlpha;
    private bool mSetuped;

    public float alpha = 1f;
    float mLastAlpha_Widget = 1f;
    float mLastAlpha_Collider = 1f;
    int mLevel_Widget = 2;
    int mLevel_Collider = 2;

    public float Alpha
    {
        get { return alpha; }
        set
        {
            // Values are clamped to 0..1. Setting the value before Awake runs Setup.
            alpha = Mathf.Clamp01(value);
            if (!mSetuped) {
                Setup();
            }
            else {
                TryUpdate_Collider();
            }
        }
    }

    void Awake()
    {
        if (!mSetuped) {
            Setup();
        }
    }

    void Setup()
    {
        mSetuped = true;
        mColliders = GetComponentsInChildren<Collider>(true);
        mWidgets = GetComponentsInChildren<UIWidget>(true);
        if (mWidgets.Length == 0) {
            Debug.LogError("Expected to find widgets to work with", this);
            // Disabling stops Update, and Start returns early for the same empty widget list.
            enabled = false;
            return;
        }
        mAlpha = new float[mWidgets.Length];
        for (int i = 0, imax = mWidgets.Length; i < imax; ++i) {
            mAlpha[i] = mWidgets[i].alpha;
        }
        mLastAlpha_Widget = mLastAlpha_Collider = Mathf.Clamp01(Alpha);
        // The widget starting level uses 0.99 and 0.01 thresholds. For example, 0.5 starts at level 1.
        // The collider level starts at 2 so that colliders are disabled below 0.99.
        mLevel_Widget = mLastAlpha_Widget > 0.99f ? 2 : (mLastAlpha_Widget < 0.01f ? 0 : 1);
        mLevel_Collider = 2;
        UpdateAlpha_Collider();
    }

    void Start()
    {
        if (mWidgets.Length == 0) {
            return;
        }
        UpdateAlpha_Widget();
    }

    void Update()
    {
        TryUpdate_Widget();
        TryUpdate_Collider();
    }

    // WidgetとColliderで計算を分ける
    void TryUpdate_Widget()
    {
        if (mLastAlpha_Widget != Alpha) {
            mLastAlpha_Widget = Alpha;
            UpdateAlpha_Widget();
        }
    }
    void TryUpdate_Collider()
    {
        if (mLastAlpha_Collider != Alpha) {
            mLastAlpha_Collider = alpha;
            UpdateAlpha_Collider();
        }
    }

    void UpdateAlpha_Widget()
    {
        for (int i = 0, imax = mWidgets.Length; i < imax; ++i) {
            var w = mWidgets[i];
            if (w != null) {
                w.alpha = mAlpha[i] * alpha;
            }
        }

        // 透過率1→0の状態遷移ベースで計算量抑制
        if (mLevel_Widget == 0) {
            // 0 →
            var trans = transform;
            for (int i = 0, imax = trans.childCount; i < imax; ++i) {
                // Leaving level 0 on any change reactivates all direct children before the
                // thresholds are checked again. A value still below 0.01 deactivates them again
                // further down.
                NGUITools.SetActive(trans.GetChild(i).gameObject, true);
            }
            mLevel_Widget = 1;
        }
        else if (mLevel_Widget == 2 && Alpha < 0.99f) {
            // 1 →
            // ひとつ以上のTweenColorが停止する。
            var tweenColors = GetComponentsInChildren<TweenColor>();
            for (int i = 0, imax = tweenColors.Length; i < imax; ++i) {
                tweenColors[i].enabled = false;
            }
            mLevel_Widget = 1;
        }

        // 2 「透過率1」  1 「中間状態」  0 「透過率0」
        if (mLevel_Widget == 1) {
            if (Alpha < 0.01f) {
                // 中間状態 → 透過率0
                var trans = transform;
                for (int i = 0, imax = trans.childCount; i < imax; ++i) {
                    // Below 0.01 every direct child is deactivated.
                    NGUITools.SetActive(trans.GetChild(i).gameObject, false);
                }
                mLevel_Widget = 0;
            }
            else if (Alpha > 0.99f) {
                // 中間状態 → 透過率1
                mLevel_Widget = 2;
            }
        }
    }

    void UpdateAlpha_Collider()
    {
        // 透過率1→0の状態遷移ベースで計算量抑制
        if (mLevel_Collider == 0) {
            // 0 →
            for (int i = 0, imax = mColliders.Length; i < imax; ++i) {
                // From level 0 the colliders stay off while the level moves to 1. They come back
                // on only once alpha goes above 0.99, so going to 0.5 and then 1.0 disables them
                // and then re-enables them.
                mColliders[i].enabled = false;
            }
            mLevel_Collider = 1;
        }
        else if (mLevel_Collider == 2 && Alpha < 0.99f) {
            // 1 →
            for (int i = 0, imax = mColliders.Length; i < imax; ++i) {
                mColliders[i].enabled = false;
            }
            mLevel_Collider = 1;
        }

        // 2 「透過率1」  1 「中間状態」  0 「透過率0」
        if (mLevel_Collider == 1) {
            if (Alpha < 0.01f) {
                // 中間状態 → 透過率0
                mLevel_Collider = 0;
            }
            else if (Alpha > 0.99f) {
                // 中間状態 → 透過率1
                for (int i = 0, imax = mColliders.Length; i < imax; ++i) {
                    mColliders[i].enabled = true;
                }
                mLevel_Collider = 2;
            }
        }
    }
}
