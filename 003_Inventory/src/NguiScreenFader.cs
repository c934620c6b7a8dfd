/*
 * Fades a full-screen curtain in and out. The curtain is one static root, instantiated from the
 * prefab on first use and kept across scene loads. Fade-out enables its collider and raises alpha
 * to 1. Fade-in lowers alpha to 0 and then destroys the root, so the next fade-out builds a new
 * one. Each fade first waits for any running fade to end.
 */
using UnityEngine;

public sealed class NguiScreenFader : MonoBehaviour, IScreenFader
{
    [SerializeField]
    private UIRoot curtainRootPrefab;

    private bool isFading = false;
    private bool isBlackedOut = false;

    public event System.Action OnStartFadeOut = () => {};

    public void StartFadeIn(float time)
    {
        StartCoroutine(doFadeIn(time));
    }

    public void StartFadeOut(float time)
    {
        StartCoroutine(doFadeOut(time));
        // StartCoroutine runs doFadeOut up to its first yield before returning, so the event fires
        // after the fade has begun.
        OnStartFadeOut();
    }

    public bool IsFading
    {
        get { return isFading; }
    }

    public bool IsBlackedOut
    {
        get { return isBlackedOut; }
    }

    private static UIRoot _root;

    private UIRoot Root
    {
        get
        {
            // After doFadeIn destroys the root, Unity's null check treats it as null, which
            // triggers a fresh instantiation here.
            if (_root == null)
            {
                _root = curtainRootPrefab.Instantiate();
            }
            DontDestroyOnLoad(_root.gameObject);
            return _root;
        }
    }

    private System.Collections.IEnumerator doFadeIn(float time)
    {
        while (isFading)
        {
            yield return 0;
        }

        if (isBlackedOut)
        {
            isFading = true;
            isBlackedOut = false;

            var startTime = Time.time;

            var alpha = Root.GetComponentInChildren<UIPanelAlphaImmediate>();
            var col = Root.GetComponentInChildren<Collider>();

            while (Time.time < startTime + time)
            {
                // Alpha falls linearly with elapsed time. For example, time 0.5 with 0.2 seconds
                // elapsed gives 1 - 0.4 = 0.6. With time 0 the loop is skipped and alpha is set
                // straight to 0.
                alpha.Alpha = Mathf.Max(0, 1 - (Time.time - startTime) / time);
                yield return null;
            }

            alpha.Alpha = 0;
            col.enabled = false;
        }
        // The root is destroyed even when the screen was not blacked out.
        if (_root != null)
        {
            Destroy(_root.gameObject);
        }
        isFading = false;
    }

    System.Collections.IEnumerator doFadeOut(float time)
    {
        while (isFading)
        {
            yield return 0;
        }

        if (!isBlackedOut)
        {
            isFading = true;
            isBlackedOut = true;

            var startTime = Time.time;

            var alpha = Root.GetComponentInChildren<UIPanelAlphaImmediate>();
            var col = Root.GetComponentInChildren<Collider>();
            
            // The collider is enabled before the fade starts and stays on until doFadeIn turns it
            // off.
            col.enabled = true;

            while (Time.time < startTime + time)
            {
                alpha.Alpha = Mathf.Min(1, (Time.time - startTime) / time);
                yield return null;
            }

            alpha.Alpha = 1;
        }
        isFading = false;
    }

    public GameObject GetUIRoot()
    {
        return curtainRootPrefab.gameObject;
    }
}
