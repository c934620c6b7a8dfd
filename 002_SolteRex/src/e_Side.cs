/*
 * Two sides, so Num is 2.
 */
namespace SolteRex
{
    public enum e_Side
    {
        Left,
        Right,
        Num,
    }
}
