/*
 * Turns taps on this GameObject into OnClick and OnDoubleClick callbacks. The first tap fires
 * OnClick at once and starts a 0.25-second wait coroutine. A second tap before that wait ends
 * stops the coroutine and fires OnDoubleClick, so a double tap raises OnClick first and then
 * OnDoubleClick.
 */
using System;
using System.Collections;
using UnityEngine;

public class ClickNotification : MonoBehaviour
{
    private const float DoubleClickWaitTime = 0.25f;

    private IEnumerator clickWaitCoroutine;

    public Action OnClick = () => {};
    public Action OnDoubleClick = () => {};

    private void Awake()
    {
        UIEventListener.Get(gameObject).onClick += ClickObject;
    }

    private void OnDisable()
    {
        // Unity stops coroutines when the object is disabled, but the field would stay non-null,
        // so without this reset the first tap after re-enabling would count as a double tap.
        if (clickWaitCoroutine == null)
        {
            return;
        }
        StopCoroutine(clickWaitCoroutine);
        clickWaitCoroutine = null;
    }

    private void OnDestroy()
    {
        UIEventListener.Get(gameObject).onClick -= ClickObject;
    }

    private void ClickObject(GameObject go)
    {
        if (clickWaitCoroutine == null)
        {
            OnClick();
            // OnClick may deactivate this object, and Unity cannot start a coroutine on an
            // inactive object, so the double-tap wait is skipped in that case.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            clickWaitCoroutine = DoubleClickWait();
            StartCoroutine(clickWaitCoroutine);
        }
        else
        {
            StopCoroutine(clickWaitCoroutine);
            clickWaitCoroutine = null;
            OnDoubleClick();
        }
    }

    private IEnumerator DoubleClickWait()
    {
        yield return new WaitForSeconds(DoubleClickWaitTime);
        clickWaitCoroutine = null;
    }
}
