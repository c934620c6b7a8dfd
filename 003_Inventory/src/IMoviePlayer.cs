/// <summary>
/// ムービーの再生
/// </summary>
public interface IMoviePlayer
{
    void Play(System.Action OnFinished = null);
}
