/*
 * Two warp failure kinds, NoExistFloor (0) and Error (1).
 */
namespace SolteRex
{
    public enum e_PvPWatchWarpFailure
    {
        NoExistFloor,
        Error,
    }
}
