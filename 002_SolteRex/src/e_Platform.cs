namespace SolteRex
{
    /// <summary>
    /// Platforms numbered 0 to 6; Num equals 7, their count.
    /// </summary>
    public enum e_Platform
    {
        WebPlayer,
        PC,
        iOS,
        Android,
        XBox360,
        PS3,
        Wii,
        Num
    }
}
