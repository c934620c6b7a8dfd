/*
 * Plays a movie full screen and reports its end through Playing and an optional callback.
 */
using System.Collections;
using UnityEngine;

public class MoviePlayer : IMoviePlayer
{
    private string _FileName;
    private System.Action _OnFinished;

    public MoviePlayer(string filename)
    {
        Playing = false;
        _FileName = filename;
    }

    public bool Playing { get; private set; }

    public void Play(System.Action OnFinished = null)
    {
        _OnFinished = OnFinished;
        Handheld.PlayFullScreenMovie(
            _FileName,
            Color.black,
            FullScreenMovieControlMode.CancelOnInput,
            FullScreenMovieScalingMode.AspectFit);
        Playing = true;
        GlobalTaskRunnerContext.Instance.StartCoroutine(Procedure());
    }

    /// <summary>
    /// Handheld.PlayFullScreenMovie pauses Unity while the movie plays, so playback has already
    /// ended or been cancelled when this runs. The one-frame wait defers the callback to the next
    /// frame.
    /// </summary>
    private IEnumerator Procedure()
    {
        yield return null;
        Playing = false;
        if (_OnFinished != null)
        {
            _OnFinished();
        }
    }
}
