/*
 * Gives IScreenFader default durations, 0.5 seconds for fading in and 1 second for fading out. The
 * task versions start the fade and return a task that waits while IsFading is true.
 */
using UnityEngine;
using Aiming.IteratorTasks;

public static class ScreenFaderExtensions
{
    public static void StartFadeIn(this IScreenFader fader)
    {
        fader.StartFadeIn(0.5f);
    }

    public static void StartFadeInTime(this IScreenFader fader, float time)
    {
        fader.StartFadeIn(time);
    }

    public static void StartFadeOut(this IScreenFader fader)
    {
        fader.StartFadeOut(1);
    }

    public static Task FadeInAsync(this IScreenFader fader)
    {
        fader.StartFadeIn();
        // The task finishes once the fade ends rather than when it starts.
        return Task.Empty().WaitWhile(() => fader.IsFading);
    }

    public static Task FadeOutAsync(this IScreenFader fader)
    {
        fader.StartFadeOut();
        return Task.Empty().WaitWhile(() => fader.IsFading);
    }
}
