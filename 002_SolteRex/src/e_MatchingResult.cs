namespace SolteRex
{
    /// <summary>
    /// Success is 0. Every other value is a reason the matching failed.
    /// </summary>
    public enum e_MatchingResult
    {
        Success,
        RoomIsFull,
        ShutOut,
        Kicked,
        MatchingClosed,
        Failed_IssuedPassNumber,
        Unknown
    }
}
