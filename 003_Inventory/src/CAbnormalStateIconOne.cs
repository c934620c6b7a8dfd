/*
 * Displays one status effect slot: an icon plus a clock overlay that uses the same sprite and
 * fills as time runs out. Begin sets the icon and durations and makes the slot visible. End hides
 * the slot by setting alpha to zero. Update counts down the remaining time and sets the clock fill
 * to the elapsed fraction.
 */
using SolteRex;
using UnityEngine;

public class CAbnormalStateIconOne : MonoBehaviour
{
    // ---------------------------------------
    // private variables.
    // ---------------------------------------

    [SerializeField]
    private UIIconSprite m_Icon;
    [SerializeField]
    private UIFilledSprite m_Clock;
    [SerializeField]
    private UIFilledSprite.FillDirection m_FillDirection;
    [SerializeField]
    private bool m_FillDirectionInvert;
    [SerializeField]
    private Color m_FillColor;

    /// <summary>
    /// Seconds left, counted down in Update until it is zero or less.
    /// </summary>
    private float m_RestTime;
    /// <summary>
    /// Total seconds, the divisor for the fill.
    /// </summary>
    private float m_RestTimeMax;
    // ---------------------------------------
    // property
    // ---------------------------------------
    public float alpha
    {
        get
        {
            return m_Icon.alpha;
        }
        set
        {
            m_Icon.alpha = value;
            // The clock keeps the fill color's own opacity, e.g. a fill alpha of 0.5 with value 1
            // gives 0.5.
            m_Clock.alpha = value * m_FillColor.a;
        }
    }

    public MulId IconId
    {
        get
        {
            return m_Icon.IconId;
        }
        set
        {
            m_Icon.IconId = value;
            m_Icon.transform.localScale = Vector3.one;
            // Changing the icon also copies its atlas and sprite to the clock, so the overlay
            // matches the icon's shape.
            SetupClock();
        }
    }

    // ---------------------------------------
    // private method.
    // ---------------------------------------
    private void Awake()
    {
        // Draws the clock above the icon.
        m_Clock.depth = m_Icon.depth + 1;
        m_Clock.fillDirection = m_FillDirection;
        m_Clock.fillAmount = 1.0f;
        m_Clock.invert = m_FillDirectionInvert;
        m_Clock.color = m_FillColor;
        m_Clock.transform.localScale = Vector3.one;
    }

    private void SetupClock()
    {
        m_Clock.atlas = m_Icon.atlas;
        m_Clock.spriteName = m_Icon.spriteName;
        m_Clock.enabled = true;
    }

    public void Begin(MulId Icon, float RestTime, float RestTimeMax)
    {
        IconId = Icon;
        m_RestTime = RestTime;
        m_RestTimeMax = RestTimeMax;

        alpha = 1.0f;
    }

    public void End()
    {
        alpha = 0;
    }

    private void Update()
    {
        // Once time has run out, the fill stays at its last value.
        if (m_RestTime <= 0)
        {
            return;
        }

        m_RestTime -= Time.deltaTime;

        // e.g. 3 of 10 seconds left gives 0.3, so the clock is 0.7 filled, and it becomes fully
        // filled at zero.
        float fillAmount = m_RestTime > 0 ? m_RestTime / m_RestTimeMax : 0;

        m_Clock.fillAmount = 1 - fillAmount;
    }
}
