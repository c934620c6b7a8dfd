/*
 * Corners in counterclockwise order, so (value + 1) % Count steps to the next one.
 */
namespace SolteRex
{
    public enum e_PvPSwitchPosition
    {
        TopRight,
        TopLeft,
        BottomLeft,
        BottomRight,
        Count
    }
}
