/*
 * Three spawn modes numbered 0 to 2, with Probability as the default.
 */
namespace SolteRex
{
    public enum e_NpcPopMode
    {
        Probability,
        ProbabilityMemory,
        Ratio
    }
}
