namespace SolteRex
{
    /// <summary>
    /// Every member describes a failure; none indicates success.
    /// </summary>
    public enum e_PvPWatchResult
    {
        NoExistGame,
        NotAvailable,
        Error,
        WATCH_RESULT_ERROR_UNKNOWN,
        WATCH_RESULT_NG_END_SESSION,
        WATCH_RESULT_OK,
    }
}
