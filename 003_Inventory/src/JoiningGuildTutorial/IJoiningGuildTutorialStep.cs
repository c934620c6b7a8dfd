namespace JoiningGuildTutorial
{
    /// <summary>
    /// ギルド加入チュートリアルの一段階 (Update が次の段階を返す。続くなら自分)
    /// </summary>
    internal interface IJoiningGuildTutorialStep
    {
        void Initialize();
        IJoiningGuildTutorialStep Update();
    }
}
