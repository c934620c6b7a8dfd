/*
 * Draws a value out of a maximum as horizontally scaled bar sprites. Changing Value or MaxValue
 * recomputes Rate and retweens a solid bar, plus optional growing and decreasing phantom bars, to
 * fullWidth times that rate. Growth animates on the solid bar, and a loss shows briefly on the
 * decreasing phantom. Each frame, any bar narrower than one unit has its widget disabled.
 */
using UnityEngine;
using UnityToolbag;

public sealed class CMainMenuGauge : FastCacheBehaviour
{
    public uint Value
    {
        get
        {
            return _value;
        }
        set
        {
            // SetRate runs only on a real change, so assigning the same value every frame starts
            // no new tween.
            if (_value != value)
            {
                _value = value;
                SetRate(Rate);
            }
        }
    }
    
    public uint MaxValue
    {
        get
        {
            return _max;
        }
        set
        {
            if (_max != value)
            {
                _max = value;
                SetRate(Rate);
            }
        }
    }

    void Start()
    {
        if (spriteSolid)
        {
            solidWidget = spriteSolid.GetComponent<UIWidget>();
        }

        if (spritePhantomGrowing)
        {
            growingWidget = spritePhantomGrowing.GetComponent<UIWidget>();
        }

        if (spritePhantomDecreasing)
        {
            decreasingWidget = spritePhantomDecreasing.GetComponent<UIWidget>();
        }
    }

    public float Rate
    {
        get
        {
            // Example: value 30 and max 120 give 0.25; a zero max counts as full.
            return _max != 0u ? (float)_value / _max : 1.0f;
        }
    }

    void BeginTween(GameObject target, float time, float rate)
    {
        var s = target.transform.localScale;
        float newScale = fullWidth * rate;
        // Zero, negative, NaN or infinite widths become a tiny positive scale; ResetRateImmediate
        // divides by a zero max as a float, which yields NaN or infinity.
        if (newScale <= 0
            || float.IsNaN(newScale)
            || float.IsInfinity(newScale))
        {
            newScale = 0.00001f;
        }
        var v = new Vector3(newScale, s.y, s.z);
        TweenScale.Begin(
            target,
            time,
            v);
    }

    [SerializeField]
    private float lerpTime = 0.2f;

    [SerializeField]
    private GameObject spriteSolid;

    [SerializeField]
    private GameObject spritePhantomGrowing;

    [SerializeField]
    private GameObject spritePhantomDecreasing;

    [SerializeField]
    private int fullWidth;

    UIWidget solidWidget;
    UIWidget growingWidget;
    UIWidget decreasingWidget;

    uint _value;
    uint _max;

    float oldRate;

    /// <summary>
    /// On a rise, the growing phantom jumps to the new width and the solid bar tweens up over
    /// lerpTime. On a fall, the solid bar jumps down and the decreasing phantom shrinks over
    /// lerpTime, so the lost part stays visible briefly. Example with fullWidth 200: going from
    /// rate 0.5 to 0.25 sets the solid scale to 50 at once.
    /// </summary>
    public void SetRate(float rate)
    {
        var growing = oldRate < rate;

        if (spriteSolid)
        {
            BeginTween(spriteSolid, !growing ? 0 : lerpTime, rate);
        }

        if (spritePhantomGrowing)
        {
            BeginTween(spritePhantomGrowing, 0, rate);
        }

        if (spritePhantomDecreasing)
        {
            BeginTween(spritePhantomDecreasing, lerpTime, rate);
        }

        oldRate = rate;
    }

    public void ResetRateImmediate()
    {
        SetRateImmediate((float)_value / _max);
    }

    public void SetRateImmediate(float rate)
    {
        // Resetting oldRate makes the next SetRate compare against this rate.
        oldRate = rate;

        if (spriteSolid)
        {
            BeginTween(spriteSolid, 0, rate);
        }

        if (spritePhantomGrowing)
        {
            BeginTween(spritePhantomGrowing, 0, rate);
        }

        if (spritePhantomDecreasing)
        {
            BeginTween(spritePhantomDecreasing, 0, rate);
        }
    }

    void Update()
    {
        UpdateGauge(solidWidget);
        UpdateGauge(growingWidget);
        UpdateGauge(decreasingWidget);
    }

    void UpdateGauge(UIWidget target)
    {
        if (target == null)
        {
            return;
        }

        var v = target.transform.localScale;
        // Hides the widget while its scale is below 1, which covers the tiny placeholder scale set
        // by BeginTween.
        target.enabled = v.x >= 1.0f;
    }
}
