/*
 * Reference-counts requests to darken the screen. Push raises a counter and darkens the
 * SuspendForLoadScreen when the count becomes nonzero. Pop lowers the counter and clears the
 * screen at 0. The bDarken flag keeps Darken and Clear from being repeated. Push also sets a
 * timeout on the waiter's UITimeEventNotifier that raises OnTimeout, and Pop stops it when the
 * count reaches 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;

public sealed class DarkenStack
{
    static readonly float secTimeout = 30;

    bool bDarken;
    SuspendForLoadScreen waiter;
    int counter;

    /// <summary>
    /// Starts with an empty handler so _OnTimeout can raise it without a null check.
    /// </summary>
    public event Action<DarkenStack> OnTimeout = x => { };

    public DarkenStack(SuspendForLoadScreen w_)
    {
        waiter = w_;
        counter = 0;
        bDarken = false;
        // Starts cleared to match counter 0 and bDarken false.
        waiter.ClearImmediate();
    }

    public Task FadeAsync()
    {
        return new Task(DoFading());
    }

    private IEnumerator DoFading()
    {
        while (waiter.Fading)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Drops all pushes at once and clears the screen. Unlike Pop reaching 0, it does not stop the
    /// notifier.
    /// </summary>
    public void Clear()
    {
        counter = 0;

        Fade();
    }

    public void Push()
    {
        Push(secTimeout);
    }

    public void Push(float time)
    {
        counter++;

        // Set again on every push, not only the first one.
        UITimeEventNotifier.Get(waiter.gameObject)
            .SetDelegate(_OnTimeout, time, 1, true);

        Fade();
    }

    public int Count { get { return counter; } }

    public Task PushAsync()
    {
        Push();
        return FadeAsync();
    }

    public void Pop()
    {
        // Extra Pops cannot push the count below 0. A Pop at 0 still stops the notifier and clears
        // the screen.
        if (counter > 0)
        {
            counter--;
        }

        if (counter == 0)
        {
            UITimeEventNotifier.Get(waiter.gameObject).Stop();
        }

        Fade();
    }

    public Task PopAsync()
    {
        Pop();
        return FadeAsync();
    }

    /// <summary>
    /// Sets the timeout again for secTimeout (30 seconds) without changing the count.
    /// </summary>
    public void Retry()
    {
        UITimeEventNotifier.Get(waiter.gameObject)
            .SetDelegate(_OnTimeout, secTimeout, 1, true);
    }

    void Fade()
    {
        if (counter == 0)
        {
            if (bDarken)
            {
                waiter.Clear();
                bDarken = false;
            }
        }
        else
        {
            if (!bDarken)
            {
                waiter.Darken();
                bDarken = true;
            }
        }
    }

    void _OnTimeout(UnityEngine.GameObject _, int __)
    {
        OnTimeout(this);
    }
}
