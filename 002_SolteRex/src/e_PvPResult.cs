/*
 * Match results 0 to 2, so a default value reads as WIN.
 */
namespace SolteRex
{
    public enum e_PvPResult
    {
        WIN,
        LOSE,
        DRAW
    }
}
