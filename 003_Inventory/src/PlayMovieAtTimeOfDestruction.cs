using UnityEngine;

/// <summary>
/// Play movie at time of destruction.
/// </summary>
public class PlayMovieAtTimeOfDestruction : MonoBehaviour
{
    /// <summary>
    /// Create movie.
    /// </summary>
    /// <param name="moviePlayer">Movie player.</param>
    public static void Create(IMoviePlayer moviePlayer)
    {
        // Creates an object whose only job is to play the movie when it is destroyed.
        var gameObject = new GameObject("PlayMovieAtTimeOfDestruction");
        var player = gameObject.AddComponent<PlayMovieAtTimeOfDestruction>();
        player.MoviePlayer = moviePlayer;
    }

    /// <summary>
    /// Gets or sets MoviePlayer.
    /// </summary>
    public IMoviePlayer MoviePlayer { get; set; }

    /// <summary>
    /// Unity calls this when the object or its scene is destroyed; with no player set nothing is
    /// played.
    /// </summary>
    private void OnDestroy()
    {
        if (this.MoviePlayer != null)
        {
            // Played with no callback, so nothing is told when the movie ends.
            this.MoviePlayer.Play(null);
        }
    }
}
