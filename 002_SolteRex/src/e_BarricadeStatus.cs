/*
 * Barricade states Enable, 0, and Disable, 1; Num equals their count, 2.
 */
namespace SolteRex
{
    public enum e_BarricadeStatus
    {
        Enable,
        Disable,
        Num,
    }
}
