/// <summary>
/// メインシーン全体の通信待ち暗転
/// </summary>
public static class Darken
{
    /// <summary>
    /// Forwards to the main scene's darken stack; pair each Push with a Pop.
    /// </summary>
    public static void Push() { MainScene.Instance.Darken.Push(); }

    public static void Pop() { MainScene.Instance.Darken.Pop(); }
}
