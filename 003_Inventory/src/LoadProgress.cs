/*
 * Shows a loading gauge and a percentage label driven by the global LoadProgressCounter. Each
 * frame, while the counter is loading and the fader is not fading, the displayed progress moves
 * toward the counter's value and the gauge's x scale is set to up to 780 units. Disabling the
 * object ends the counter's load and hides the widgets, unless the fader is blacked out.
 */
using UnityEngine;

public sealed class LoadProgress : MonoBehaviour
{
    const float progressParFrame = 1f;
    const float gaugeMaxPixcel = 780f;

    public UISysFontLabel label;
    public UISlicedSprite gauge;
    public UISlicedSprite gaugeBase;

    float progress;

    LoadProgressCounter _counter;

    void Awake()
    {
        Reset();
    }

    void OnDisable()
    {
        // While blacked out, the counter keeps loading and the gauge state is kept.
        if (MainSystem.Instance.Fader.IsBlackedOut) return;
        if (_counter != null) _counter.GetComponent<LoadProgressCounter>().EndLoad();
        _counter = null;
        Reset();
    }

    UnityEngine.Transform gaugeTransformCache;
    UnityEngine.Transform GaugeTransform
    {
        get
        {
            if (gaugeTransformCache == null)
            {
                gaugeTransformCache = gauge.transform;
            }
            return gaugeTransformCache;
        }
    }
    void Update()
    {
        _counter = LoadProgressCounter.FindObject();
        if (MainSystem.Instance == null || MainSystem.Instance.Fader.IsFading || _counter == null || !_counter.loading) return;
        // Progress rises at most one point per frame but drops at once. It jumps straight to 100
        // when the counter reports 100, so completion shows immediately.
        if (progress < _counter.Value) progress ++;
        if (progress > _counter.Value) progress = _counter.Value;
        if (_counter.Value == 100) progress = 100;

        // The first active frame reveals the widgets that Reset hid.
        if (label.enabled == false)
        {
            label.enabled = true;
            gaugeBase.enabled = true;
        }

        var s = GaugeTransform.localScale;
        // Example: progress 50 gives 780 * 50 / 100 = 390.
        s.x = gaugeMaxPixcel * progress / 100f;

        // Progress only takes whole values, so this hides the sprite only at 0. A progress of 1
        // already gives 7.8.
        if (s.x < 0.1f)
        {
            gauge.enabled = false;
        }
        else
        {
            gauge.enabled = true;
        }

        GaugeTransform.localScale = s;

        label.Text = string.Format("{0:0}%", progress);
    }

    void Reset()
    {
        label.Text = string.Empty;
        progress = 0;
        label.enabled = false;
        gauge.enabled = false;
        gaugeBase.enabled = false;
    }
}
