/*
 * Watch outcomes where WATCH_RESULT_OK is 3 and the default zero is NoExistGame.
 */
namespace SolteRex
{
    public enum e_PvPWatchResult
    {
        NoExistGame,
        NotAvailable,
        Error,
        WATCH_RESULT_OK,
    }
}
