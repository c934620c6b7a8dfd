/*
 * Dims the screen to darkenAlpha, or clears it, with a timed alpha fade on a child panel.
 * nextDarken records the latest request: Darken and Clear set it, wait while another fade runs,
 * then act only if it still matches and the state differs. A newer opposite request therefore
 * cancels one that is still waiting. The Immediate methods set Fading to false, which ends any
 * running fade loop early.
 */
using System.Collections;
using Aiming.IteratorTasks;
using UnityEngine;

public sealed class SuspendForLoadScreen : MonoBehaviour
{
    private UIPanel _panel;
    private UIPanelAlphaImmediate _panelAlpha;

    [SerializeField]
    private float transitionTime = 0.3f;
    [SerializeField]
    private float darkenAlpha = 0.64f;

    public bool Fading { get; private set; }
    public bool Darkened { get; private set; }
    private bool nextDarken = false;

    private UIPanel Panel
    {
        get
        {
            _panel = _panel ?? GetComponent<UIPanel>();
            return _panel;
        }
    }

    private UIPanelAlphaImmediate PanelAlpha
    {
        get
        {
            _panelAlpha = _panelAlpha ?? GetComponentInChildren<UIPanelAlphaImmediate>();
            if (_panelAlpha == null)
            {
                Debug.LogError("_panelalpha immediate is null");
            }
            return _panelAlpha;
        }
    }

    void Update()
    {
        // The collider is on while the screen is darkened or mid-fade, and off only when it is
        // fully clear.
        if (GetComponent<Collider>() != null)
        {
            GetComponent<Collider>().enabled = Darkened || Fading;
        }
    }

    public void Darken()
    {
        StartCoroutine(DoDarken());
    }

    IEnumerator DoDarken()
    {
        nextDarken = true;

        while (Fading)
        {
            yield return null;
        }

        // For example, if Clear is called while Darken waits behind a running clear, nextDarken
        // becomes false, this check fails, and the screen stays clear.
        if (nextDarken && !Darkened)
        {
            Fading = true;
            Darkened = true;
            float startTime = Time.time;
            while (Fading && Time.time < startTime + transitionTime)
            {
                // With transitionTime 0.3 and darkenAlpha 0.64, alpha 0.15 seconds in is 0.64 ×
                // 0.5 = 0.32.
                PanelAlpha.Alpha = darkenAlpha * Mathf.Min(1, (Time.time - startTime) / transitionTime);
                yield return null;
            }
            // If ClearImmediate ran during the loop, Darkened is false here, so the cleared alpha
            // is kept instead of being overwritten.
            if (Darkened)
            {
                PanelAlpha.Alpha = darkenAlpha;
            }
        }
        Fading = false;
    }

    public void Clear()
    {
        StartCoroutine(DoClear());
    }

    IEnumerator DoClear()
    {
        nextDarken = false;

        while (Fading)
        {
            yield return null;
        }

        if (!nextDarken && Darkened)
        {
            Fading = true;
            Darkened = false;
            float startTime = Time.time;
            while (Fading && Time.time < startTime + transitionTime)
            {
                PanelAlpha.Alpha = darkenAlpha * Mathf.Max(0, 1 - (Time.time - startTime) / transitionTime);
                yield return null;
            }
            if (!Darkened)
            {
                PanelAlpha.Alpha = 0;
            }
        }
        Fading = false;
    }

    public void DarkenImmediate()
    {
        PanelAlpha.Alpha = darkenAlpha;
        Fading = false;
        Darkened = true;
        nextDarken = true;
    }

    public void ClearImmediate()
    {
        PanelAlpha.Alpha = 0;
        Fading = false;
        Darkened = false;
        nextDarken = false;
    }

    public Task<SuspendForLoadScreen> DarkenAsync()
    {
        // The returned task runs DoDarken as its iterator instead of through StartCoroutine, and
        // yields this component when it completes.
        var t = new Task(DoDarken());
        return t.Select(() => this);
    }

    public Task<SuspendForLoadScreen> ClearAsync()
    {
        var t = new Task(DoClear());
        return t.Select(() => this);
    }
}
