using SolteRex;
using UnityEngine;

/// <summary>
/// Main movies.
/// </summary>
public static class Movies
{
    /// <summary>
    /// Gets the movie beginning at the opening.
    /// </summary>
    public static IMoviePlayer OpeningBegin
    {
        get
        {
            // Each read builds a new player, so callers never share one instance.
            return new MoviePlayer("Movie/openinghell_start.mp4");
        }
    }

    /// <summary>
    /// Gets the movie showing the end of the demon king at the opening.
    /// </summary>
    public static IMoviePlayer OpeningBossDead
    {
        get
        {
            // A fresh player on every read, like OpeningBegin.
            return new MoviePlayer("Movie/openinghell_clear.mp4");
        }
    }
}
