/*
 * Circumference (0) and Random (1) spawn placements.
 */
namespace SolteRex
{
    public enum e_SummonSpawnPointType
    {
        Circumference,
        Random
    }
}
