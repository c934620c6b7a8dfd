/*
 * Separates usual PvP contests from event ones, valued 0 and 1.
 */
namespace SolteRex
{
    public enum PvPContestKind
    {
        Usual,
        Event,
    }
}
